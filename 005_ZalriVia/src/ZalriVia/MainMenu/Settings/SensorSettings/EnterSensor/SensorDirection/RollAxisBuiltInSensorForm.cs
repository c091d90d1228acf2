/*
 * Lets the user choose which axis, X, Y or Z, is the roll axis of the fixed sensor component for
 * the current excavator. AddControlsAndCreateObjects creates the save and back buttons, draws the
 * labels, fills a one-column list and preselects the axis read through mainMenuForm.ex for the
 * current excavator name and the sensor's serial number. Saving maps the selected row back to an
 * axis, stores it under the same name and serial number, and returns to EnterBuiltInSensorForm;
 * the back button returns there without storing.
 */
namespace ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.SensorDirection
{
    using TalraZo.Graphics;
    using ZalriVia.GnssPositioning;
    using ZalriVia.GraphicClasses;
    using ZalriVia.MainMenu.Settings.SensorSettings.NewSensors;
    using ZalriVia.ReadWriteClasses;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class RollAxisBuiltInSensorForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Rows 0, 1 and 2 stand for X, Y and Z; both the preselection and the save handler rely on
        /// this order.
        /// </summary>
        private OneColumnListBox listBox;
        private PictureBoxButton BackButtonButton;
        private PictureBoxButton SaveButton;

        internal RollAxisBuiltInSensorForm(MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the screen: window settings, buttons, labels, then the axis list and its
        /// preselected row.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                //ButtonSettings() must be called before listBox is being initiated
                // text strings will overlap otherwise

                this.ButtonSettings();

                this.LabelSettings();

                listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Sensor_RollAxis, String.Empty, mainMenuForm);

                // The add order fixes the row indices that the axis switch statements below map to
                // and from.
                listBox.AddItem("X");
                listBox.AddItem("Y");
                listBox.AddItem("Z");

                // get roll axis for this excavator and set the checkbutton approperiately!
                ExcavatorSettingsIO excIO = mainMenuForm.ex;

                string excName = mainMenuForm.ex.GetCurrentExcavatorName;

                // The fixed sensor entry of the rover's components supplies the serial number
                // that, together with the excavator name, keys the stored roll axis.
                GnssRoverComponentInformation gnssRoverComponentInformation = mainMenuForm.GnssController.rover.Components[GnssRoverComponent.SensorFixed];

                // Sets both ChosenItem and SelectedIndex to the stored axis row, for example Y
                // gives row 1; this switch sets nothing for any other value.
                switch (excIO.ReadRollAxisInternalSensor(excName, gnssRoverComponentInformation.SerialNumber))
                {
                    case AxisEnum.X:
                        listBox.ChosenItem = 0;
                        listBox.SelectedIndex = 0;
                        break;

                    case AxisEnum.Y:
                        listBox.ChosenItem = 1;
                        listBox.SelectedIndex = 1;
                        break;

                    case AxisEnum.Z:
                        listBox.ChosenItem = 2;
                        listBox.SelectedIndex = 2;
                        break;
                }
            }

            catch (OutOfMemoryException e)
            {
                // On running out of memory, shows the message and current memory use, disposes the
                // background picture box and both buttons, forces a collection, waits for
                // finalizers, and then rebuilds the screen.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                this.PictureBox_ZalriViaForm.Dispose();

                if (this.SaveButton != null)
                {
                    this.SaveButton.Dispose();
                }

                if (this.BackButtonButton != null)
                {
                    this.BackButtonButton.Dispose();
                }

                // Releases the resources.

                GC.Collect();

                // Waits for all the pending finalizers to run and calls GC.Collect() again - helps to collect more memory

                GC.WaitForPendingFinalizers();

                e.ToString();

                // Rebuilds from the start, recreating the buttons, their handlers and the list.
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Disposes the background picture box and buttons, detaches the Pressed handlers, then
        /// passes the form to UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.SaveButton != null)
            {
                this.SaveButton.Dispose();
            }

            if (this.BackButtonButton != null)
            {
                this.BackButtonButton.Dispose();
            }

            if (this.SaveButton != null)
            {
                // A new delegate matches the attached one because delegate equality compares
                // target and method.
                this.SaveButton.Pressed -= new System.EventHandler(this.SaveButton_Pressed);
            }

            if (this.BackButtonButton != null)
            {
                this.BackButtonButton.Pressed -= new System.EventHandler(this.BackButtonButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.SaveButton != null)
            {
                this.SaveButton.Dispose();
            }

            if (this.BackButtonButton != null)
            {
                this.BackButtonButton.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// LABELS
        /// *****************************************************************************************************************************
        /// </summary>
        private void LabelSettings()
        {
            // machineType
            // operator
            // selectedProject

            //left
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            // Draws the instruction text in the 16-point font at the configured side offset and a
            // fixed y of 80.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_SelectSensorDirectionText, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
            new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
            80f);
        }

        /// <summary>
        /// BUTTONS
        /// *****************************************************************************************************************************
        /// </summary>
        private void ButtonSettings()
        {
            // Creates the regular save button and the back button through the shared button
            // factory, each with its Pressed handler attached right away.
            this.SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(
                mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
            this.SaveButton.Pressed += new System.EventHandler(SaveButton_Pressed);

            this.BackButtonButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButtonButton.Pressed += new System.EventHandler(BackButtonButton_Pressed);
        }

        /// <summary>
        /// EVENT HANDLERS FOR BUTTONS
        /// *****************************************************************************************************************************
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButtonButton_Pressed(object sender, EventArgs e)
        {
            // Returns to the built-in sensor screen without storing anything, then disposes this
            // form.
            var enterBuiltInSensorForm = new EnterBuiltInSensorForm(mainMenuForm);

            enterBuiltInSensorForm.Visible = true;
            enterBuiltInSensorForm.Activate();

            this.DisposeAndClose();
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // Defaults to X, so any SelectedIndex outside 0 to 2 is stored as X; index 2, for
            // example, maps to Z.
            AxisEnum selectedAxis = AxisEnum.X;

            switch (listBox.SelectedIndex)
            {
                case 0:
                    selectedAxis = AxisEnum.X;
                    break;

                case 1:
                    selectedAxis = AxisEnum.Y;
                    break;

                case 2:
                    selectedAxis = AxisEnum.Z;
                    break;
            }

            // Stores under the same excavator name and fixed sensor serial number that
            // AddControlsAndCreateObjects reads from, so reopening this screen preselects the
            // saved row.
            mainMenuForm.ex.StoreRollAxisInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.SensorFixed].SerialNumber, selectedAxis);

            var enterBuiltInSensorForm = new EnterBuiltInSensorForm(mainMenuForm);

            enterBuiltInSensorForm.Visible = true;
            enterBuiltInSensorForm.Activate();

            this.DisposeAndClose();
        }

        private void CancelButton_Pressed(object sender, EventArgs e)
        {
            // Returns to the built-in sensor screen without storing, like the back handler.
            var enterBuiltInSensorForm = new EnterBuiltInSensorForm(mainMenuForm);

            enterBuiltInSensorForm.Visible = true;
            enterBuiltInSensorForm.Activate();

            this.DisposeAndClose();
        }

        /// <summary>
        /// Releases the designer component container only on an explicit dispose, then lets the
        /// base form release its own resources.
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
        /// Sets DPI scaling against 96 dpi, scrolling and a 638 by 455 client area inside one
        /// suspended layout block.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "RollAxisBuiltInSensorForm";
            this.Text = "RollAxisBuiltInSensorForm";
            this.ResumeLayout(false);
        }
    }
}
