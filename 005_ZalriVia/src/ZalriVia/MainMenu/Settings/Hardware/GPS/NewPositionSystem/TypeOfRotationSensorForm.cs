/*
 * Lets the user pick the brand of a new rotation sensor from a one-column list, then moves on to
 * the COM port setup for it. The buttons depend on where the form was opened from: the wizard gets
 * wizard back and next buttons, the sensor screen gets save and back buttons. Both kinds of
 * forward button lead to NextButton_Pressed. The selected list index picks the brand, so the order
 * of the AddItem calls must match the cases there. DisposeAndClose detaches the handlers and
 * disposes the buttons and the list.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ZalriVia.GraphicClasses;
using System.Drawing;
using ZalriVia.MainMenu.Settings.Hardware.WholeSystem;
using ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors;
namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    internal class TypeOfRotationSensorForm : ZalriViaForm
    {
        #region Kode der er tilføjet af designeren

        private System.ComponentModel.IContainer components = null;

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

        #endregion

        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        /// <summary>
        /// Brand list; the item index is the key NextButton_Pressed switches on.
        /// </summary>
        private GraphicClasses.OneColumnListBox listbox;

        /// <summary>
        /// Origin of this form, typed with the COM port form's enum so the same values pass between
        /// both forms.
        /// </summary>
        private ComPortsUsedRotationSensor.WindowComeFromEnum windowComeFrom;

        internal TypeOfRotationSensorForm(MainMenuForm mainMenuFormIncoming, ComPortsUsedRotationSensor.WindowComeFromEnum windowComeFromIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            windowComeFrom = windowComeFromIncoming;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            //labels
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            //knapper
            switch (windowComeFrom)
            {
                // Wizard: back returns to step 1 of the new-sensor wizard, and next moves forward.
                case ComPortsUsedRotationSensor.WindowComeFromEnum.Wizard:
                    {
                        BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                        NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                        break;
                    }
                // EnterSensor: the forward button is a save button, and back has no effect in this
                // mode because BackButton_Pressed only handles Wizard.
                case ComPortsUsedRotationSensor.WindowComeFromEnum.EnterSensor:
                    {
                        NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
                        BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                        break;
                    }
            }
            // Both buttons are set only by the two cases above, so an origin other than Wizard or
            // EnterSensor would leave them null here.
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            //OneColumnlistbox med brands
            listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_Brand, "", mainMenuForm);

            //indsæt alle muligheder.
            listbox.AddItem("US Digital");

            // The single entry is preselected, so a next press always has a valid index; index 0
            // is US Digital.
            listbox.SelectedIndex = 0;
        }

        void NextButton_Pressed(object sender, EventArgs e)
        {
            // Any index without a case falls through, and the press does nothing.
            switch (listbox.SelectedIndex)
            {
                case 0:
                    RotationSensorClass.RotationSensorBrandEnum sensorBrand = RotationSensorClass.RotationSensorBrandEnum.USDigital;
                    // Creates the encoder object for the chosen brand, named with the cutter head
                    // rotation text.
                    ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.USDigitalAbsoluteEncoderClass rotationSensor
                        = new ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.USDigitalAbsoluteEncoderClass(mainMenuForm, sensorBrand, mainMenuForm.allTextStrings.Sensor_CutterHeadRotation);
                    // The COM port form is opened in Wizard mode whichever origin this form had,
                    // and it receives the new sensor object.
                    ComPortsUsedRotationSensor comPortsForm = new ComPortsUsedRotationSensor(mainMenuForm, ComPortsUsedRotationSensor.WindowComeFromEnum.Wizard, rotationSensor);
                    comPortsForm.Visible = true;
                    comPortsForm.Activate();
                    DisposeAndClose();
                    return;
            }
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (windowComeFrom)
            {
                // Goes back to wizard step 1, which is built anew from the main menu form alone.
                case ComPortsUsedRotationSensor.WindowComeFromEnum.Wizard:
                    {
                        ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step1_SensorTypeForm step1Form = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step1_SensorTypeForm(mainMenuForm);
                        step1Form.Visible = true;
                        step1Form.Activate();
                        DisposeAndClose();
                        return;
                    }
            }
        }

        internal override void DisposeAndClose()
        {
            // Handlers are detached before their buttons are disposed; the list is disposed too,
            // and the form is closed last.
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (NextButton != null)
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (NextButton != null)
                NextButton.Dispose();
            if (listbox != null)
                listbox.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
