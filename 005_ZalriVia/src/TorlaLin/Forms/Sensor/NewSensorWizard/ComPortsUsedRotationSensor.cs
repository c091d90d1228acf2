/*
 * Lets the user pick the serial port for a rotation sensor, then registers that sensor on the
 * current excavator and moves on to the next form. The constructor stores the main menu form,
 * where the window was opened from and the sensor object, then builds the buttons and the port
 * list. Pressing Next either probes the sensor on a thread-pool thread (wizard) or accepts the
 * chosen port directly (sensor entry); the shared succesfulContact flag then decides whether the
 * sensor is saved or an error form is shown. Back and a successful Next both open another form and
 * then call DisposeAndClose on this one.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using System.ComponentModel;
using System.Threading;
using System.Diagnostics.CodeAnalysis;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses;

namespace TorlaLin.Forms.Sensor.NewSensorWizard
{
    /// <summary>
    /// This window will allow the user to choose the com port of the rotation sensor
    /// </summary>
    public class ComPortsUsedRotationSensor : ZalriViaForm
    {
        #region BasicVariablesDeclaration

        /// <summary>
        /// From where does the command come from
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum WindowComeFromEnum
        {
            /// <summary>
            /// From EnterSensor Window
            /// </summary>
            [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
            EnterSensor, /// <summary>
            /// From the Sensor Wizard Window
            /// </summary>
            [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
            Wizard
        }

        /// <summary>
        /// Both buttons are created in AddControlsAndCreateObjects, and which factory builds them
        /// depends on windowComeFrom.
        /// </summary>
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private OneColumnListBox listbox;
        /// <summary>
        /// Decides which buttons are built, whether Next probes the sensor, and which form Back and
        /// Next open.
        /// </summary>
        private WindowComeFromEnum windowComeFrom;
        private RotationSensorClassWithSerialPort rotationSensor;
        /// <summary>
        /// Starts false; it is set by the background contact attempt on the wizard path, or forced
        /// to true on the sensor-entry path.
        /// </summary>
        private bool succesfulContact = false;
        private IContainer components;

        #endregion

        ///Constructor Method
        public ComPortsUsedRotationSensor(MainMenuForm mainMenuFormIncoming, WindowComeFromEnum windowComeFromIncoming, RotationSensorClassWithSerialPort rotationSensor)
        {
            // Runs first so the designer size and scaling settings exist before the standard
            // window settings are applied.
            this.InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.windowComeFrom = windowComeFromIncoming;
            this.rotationSensor = rotationSensor;

            // Needs mainMenuForm and windowComeFrom, so it must come after they are assigned.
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

            // Both enum members are handled, so both buttons exist before the event hookups below.
            switch (this.windowComeFrom)
            {
                case WindowComeFromEnum.EnterSensor:
                    this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
                    break;

                case WindowComeFromEnum.Wizard:
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
                    this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
                    break;
            }

            this.BackButton.Pressed += this.BackButton_Pressed;
            this.NextButton.Pressed += this.NextButton_Pressed;

            // the list of the com ports
            this.listbox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_ComPortsUsed, "", this.mainMenuForm);
            // The list shows the names in the order GetPortNames returns them.
            string[] arrayOfAllComPortNames = System.IO.Ports.SerialPort.GetPortNames();
            if (arrayOfAllComPortNames.Length == 0)
            {
                // With no ports reported, "COM1" is offered so the list is never empty and index 0
                // is valid.
                arrayOfAllComPortNames = new string[] { "COM1" };
            }

            for (int r = 0; r < arrayOfAllComPortNames.Length; r++)
            {
                listbox.AddItem(arrayOfAllComPortNames[r]);
            }

            if (arrayOfAllComPortNames.Length != 0)
            {
                // Preselects the first entry; for example, with ports {"COM3", "COM4"} the list
                // starts on COM3.
                listbox.SelectedIndex = 0;
            }
            else
            {
                listbox.DrawListBox();
            }
        }

        #endregion

        #region ConnectingToSensorAndGettingInfo

        /// <summary>
        /// Try to connect to the sensor and get info if contact is succesfull else do not continue so you can adjust the com port
        /// </summary>
        /// <param name="obj">Needed to create an action</param>
        [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1313:ParameterNamesMustBeginWithLowerCaseLetter", Justification = "Reviewed. Suppression is OK here."), SuppressMessage("Microsoft.Design", "CA1311:SpecifyCultureInfo", MessageId = "System.String.ToUpper", Justification = "Reviewed. Suppression is OK here.")]
        private void ConnectingToSensorAndGettingInfo(object obj)
        {
            // Runs on a thread-pool thread; obj is not used and is there only because a queued
            // work item needs that signature.
            this.rotationSensor.ComPortName = this.listbox.ItemName(this.listbox.SelectedIndex);
            // The sensor's own check gives the outcome, which the Next handler reads through this
            // field.
            this.succesfulContact = this.rotationSensor.CheckIfContactCanBeMadeOnComAndGetRelevantParameters();
            // Passes the outcome and the success message to StopWait, which ends the wait begun in
            // NextButton_Pressed.
            this.StopWait(this.succesfulContact, this.mainMenuForm.allTextStrings.Sensor_SensorSuccesfullyAdded);
        }

        #endregion

        #region ButtonControls
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Only the wizard path probes the sensor; the sensor-entry path trusts the chosen
            // port.
            if (windowComeFrom == WindowComeFromEnum.Wizard) // Only then try to connect
            {
                // The contact attempt is queued before the wait display starts.
                ThreadPool.QueueUserWorkItem(ConnectingToSensorAndGettingInfo);
                StartWait(this.mainMenuForm.allTextStrings.Cellular_Connecting);
            }
            else
            {
                // No probe is made here, so the save below always runs on this path.
                succesfulContact = true;
                this.rotationSensor.ComPortName = this.listbox.SelectedItemName;
            }

            if (this.succesfulContact)
            {
                switch(this.windowComeFrom)
                {
                    case WindowComeFromEnum.EnterSensor:
                        // Removes the sensor at index 0 and then adds this one, so the new sensor
                        // replaces it on the current excavator.
                        this.mainMenuForm.ex.DeleteRotationSensor(0, mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName);
                        this.mainMenuForm.ex.AddNewRotationSensor(this.rotationSensor, mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName);
                        // The entry form is reopened with the same sensor object, which now holds
                        // the new port name.
                        new EnterSensor.EnterRotationSensorForm(this.mainMenuForm, this.rotationSensor) { Visible = true }.Activate();
                        this.DisposeAndClose();
                        break;

                    case WindowComeFromEnum.Wizard:
                        // On the wizard path the sensor is added without removing any existing
                        // one.
                        this.mainMenuForm.ex.AddNewRotationSensor(this.rotationSensor, this.mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName);
                        this.rotationSensor.Dispose();
                        new TorlaLin.Forms.Sensor.SensorSettingsForm(this.mainMenuForm) { Visible = true }.Activate();
                        this.DisposeAndClose();
                        break;
                }
            }
            else
            {
                // This form stays open so the user can choose another port and press Next again.
                new GeneralErrorForm(this, ErrorState.UnknownError) { Visible = true }.Activate();
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.GoToRightForm();
        }

        #endregion

        #region GoToNextForm

        /// <summary>
        /// Back from the wizard goes to brand selection; otherwise it returns to the sensor entry
        /// form with the same sensor object.
        /// </summary>
        private void GoToRightForm()
        {
            if (windowComeFrom == WindowComeFromEnum.Wizard)
            {
                new TypeOfRotationSensorForm(mainMenuForm, windowComeFrom) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
            else
            {
                new EnterSensor.EnterRotationSensorForm(this.mainMenuForm, rotationSensor) { Visible = true }.Activate();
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
            // Handlers are detached before the buttons are disposed, so a late press cannot reach
            // this closing form.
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

            // Closing and disposing the form itself is left to the shared helper and is done last,
            // after its controls are released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion

        #region Not Used Methods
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
        #endregion
    }
}
