/*
 * Lets the operator choose single-turn or multiturn mode for a rotation sensor from a one-column
 * list. Setup applies the window settings, creates Back and Save buttons and a list with the two
 * modes in that order, and preselects the sensor's current mode. Save maps the selected index back
 * to a mode, stores the sensor again only if the mode changed, and returns to
 * EnterRotationSensorForm. Back returns without saving.
 */
#region

using System;
using System.Reflection;
using System.Windows.Forms;
using ZalriVia.Business.Kinematics;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.EnterSensor;

#endregion

namespace TorlaLin.Forms.Sensor.ExternalSensors.RoationSensors
{
    public class TurnModeRotationSensorForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton SaveButton;
        /// <summary>
        /// Item order is fixed: index 0 is SingleTurn and index 1 is Multiturn.
        /// </summary>
        private OneColumnListBox listBox;
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum WindowComeFromEnum
        {
            EnterSensor,
        }
        private WindowComeFromEnum windowComeFrom;
        private RotationSensorClass rotationSensor;
        /// <summary>
        /// Mode on entry; SaveButton_Pressed compares the chosen mode with it.
        /// </summary>
        private RotationSensorClass.EncoderTurnModeEnum turnModeOnEnter;

        public TurnModeRotationSensorForm(MainMenuForm mainMenuFormIncoming, WindowComeFromEnum windowComeFromIncoming, RotationSensorClass rotationSensor)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            windowComeFrom = windowComeFromIncoming;
            this.rotationSensor = rotationSensor;
            // Read before setup so it holds the mode the sensor had when the screen opened.
            this.turnModeOnEnter = this.rotationSensor.EncoderTurnMode;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(this.BackButton_Pressed);//K_161128: OBS! Match changes with standard.

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += new EventHandler(this.SaveButton_Pressed);//K_161128: OBS! Match changes with standard.

            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Sensor_TurnMode, string.Empty, mainMenuForm);
            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetTurnMode(RotationSensorClass.EncoderTurnModeEnum.SingleTurn));
            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetTurnMode(RotationSensorClass.EncoderTurnModeEnum.Multiturn));
            // A mode equal to 0 preselects the first item and any other value the second.
            // SelectedIndex and ChosenItem are both set to the same index.
            if (rotationSensor.EncoderTurnMode == 0)
            {
                listBox.SelectedIndex = 0;
                listBox.ChosenItem = 0;
            }
            else
            {
                listBox.SelectedIndex = 1;
                listBox.ChosenItem = 1;
            }
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // Any index other than 0 or 1 leaves the mode as it was, so the comparison below finds
            // no change.
            switch (listBox.SelectedIndex)
            {
                case 0:
                    rotationSensor.EncoderTurnMode = RotationSensorClass.EncoderTurnModeEnum.SingleTurn;
                    break;
                case 1:
                    rotationSensor.EncoderTurnMode = RotationSensorClass.EncoderTurnModeEnum.Multiturn;
                    break;
            }
            // Only a changed mode marks the sensor uncalibrated and replaces the stored sensor with
            // its serial number on the current machine.
            if (this.turnModeOnEnter != this.rotationSensor.EncoderTurnMode)
            {
                rotationSensor.Calibrated = false;
                // FindIndex returns the position of the first stored sensor with the same serial
                // number. For example, with stored serials A and B and this sensor being B, the
                // index is 1. It returns -1 when none matches, and that value is passed on
                // unchanged.
                mainMenuForm.ex.DeleteRotationSensor(Array.FindIndex(mainMenuForm.ex.GetAllRotationSensors(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName), stored => stored.SerialNumber == rotationSensor.SerialNumber), mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName);
                mainMenuForm.ex.AddNewRotationSensor(rotationSensor, mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName);
            }
            // The new form is shown before this one is disposed, on both paths.
            new EnterRotationSensorForm(mainMenuForm, rotationSensor) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Only EnterSensor exists, so Back always returns to EnterRotationSensorForm, and the
            // list selection is discarded.
            switch (windowComeFrom)
            {
                case WindowComeFromEnum.EnterSensor:
                    new EnterRotationSensorForm(mainMenuForm, rotationSensor) { Visible = true }.Activate();
                    this.DisposeAndClose();
                    return;
            }
        }

        /// <summary>
        /// Detaches both button handlers, disposes the picture box and the buttons, and then hands
        /// the form to CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null) {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.SaveButton != null) {
                this.SaveButton.Pressed -= new EventHandler(this.SaveButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null) {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null) {
                this.BackButton.Dispose();
            }
            if (this.SaveButton != null) {
                this.SaveButton.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region "Windows Form Designer generated code "

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when disposing is true, then calls the base form.
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            //ChooseTypeOfZalriViaWorkForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
        /// <summary>
        /// InitializeComponent never assigns this, so Dispose finds it null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
