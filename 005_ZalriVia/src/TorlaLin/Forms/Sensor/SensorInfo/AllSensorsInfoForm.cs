/*
 * Shows a read-only two-column list of the chosen sensor types beside their serial numbers, with a
 * back button that returns to the sensor settings form. The constructor stores the main menu form
 * and the type array. AddControlsAndCreateObjects then resolves a display name for each type,
 * applies the standard window settings, and builds the button, the mode label and the list. The
 * list is filled from two arrays indexed in step with selectedTypeOfSensors, so entry i of
 * sensorNames and of sSerial describes type i. DisposeAndClose unhooks and disposes the controls
 * before closing the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;

namespace TorlaLin.Forms.Sensor.SensorInfo
{
    public class AllSensorsInfoForm : ZalriViaForm
    {
        /// <summary>
        /// Sensor types to list, in display order; its length sets the size of sensorNames and
        /// sSerial and the number of list rows.
        /// </summary>
        private enumTypeOfSensor[] selectedTypeOfSensors;
        /// <summary>
        /// Display names filled in AddControlsAndCreateObjects, one for each entry of
        /// selectedTypeOfSensors at the same index.
        /// </summary>
        private string[] sensorNames;
        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox SensorDataListBox;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Serial numbers in the same index order as selectedTypeOfSensors; it starts empty and
        /// ListBoxSettings replaces it.
        /// </summary>
        string[] sSerial = new string[0];

        /// <summary>
        /// mainMenuForm and selectedTypeOfSensors are assigned before AddControlsAndCreateObjects
        /// because every settings method reads them; a null type array would throw at its Length.
        /// </summary>
        public AllSensorsInfoForm(MainMenuForm mainMenuFormIncoming, enumTypeOfSensor[] selectedTypeOfSensorIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            selectedTypeOfSensors = selectedTypeOfSensorIncoming;

            // Set form graphics parameters and graphics objects
            AddControlsAndCreateObjects();

        }
        /// <summary>
        /// Add graphics objects
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                //set sensornames
                sensorNames = new string[selectedTypeOfSensors.Length];
                for (int sensorIndex = 0; sensorIndex < selectedTypeOfSensors.Length; sensorIndex++)
                {
                    // The called method writes the name straight into slot sensorIndex through the
                    // ref argument.
                    mainMenuForm.GetAllTextStringsSensorName(selectedTypeOfSensors[sensorIndex], true, ref sensorNames[sensorIndex]);
                }

                //set current language
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // The three settings steps run after the window settings are applied;
                // ListBoxSettings needs sensorNames, which the loop above has already filled.
                this.ButtonSettings();
                this.LabelSettings();
                this.ListBoxSettings();
            }

            catch (OutOfMemoryException caughtEx)
            {
                // On OutOfMemoryException the user sees two messages, the form's picture box is
                // disposed, garbage is collected and the whole setup runs again from the start;
                // another OutOfMemoryException repeats the cycle.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                this.PictureBox_ZalriViaForm.Dispose();

                // WaitForPendingFinalizers follows Collect so that finalizers of released objects
                // have run before the retry.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                string caughtMessage;
                caughtMessage = caughtEx.ToString(); // dummy to get rid of this exception.

                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Disposes the picture box, back button and list, detaches the back button handler,
        /// repeats the disposals, and then closes through CloseAndDispose. Each step checks for
        /// null, so it still runs if setup stopped before a control was created.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (SensorDataListBox != null) SensorDataListBox.Dispose();

            if (BackButton != null) BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);

            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (SensorDataListBox != null) SensorDataListBox.Dispose();


            UseFulDisposeMethods.CloseAndDispose(this);
        }
        private void LabelSettings()
        {
            // Draws the current machine mode text onto the form's graphics at the form location
            // plus the side and top offsets from graphicParameters, using Font_Regular_10f passed
            // through AdjustToScreenSize.
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

        }
        /// <summary>
        /// Builds the list in two passes: first every serial number is read into sSerial, then the
        /// list is created and each row gets the name and serial at the same index. For example,
        /// types {BoomSensor, BucketSensor} give two rows, each holding its name and its own
        /// serial.
        /// </summary>
        private void ListBoxSettings()
        {
            //read the serial numbers for the presented sensors
            sSerial = new string[selectedTypeOfSensors.Length];
            for (int sensorIndex = 0; sensorIndex < selectedTypeOfSensors.Length; sensorIndex++)
            {
                sSerial[sensorIndex] = this.ReturnSerial(selectedTypeOfSensors[sensorIndex]);
            }
            SensorDataListBox = new TwoColumnListBox(this, mainMenuForm);
            for (int sensorIndex = 0; sensorIndex < selectedTypeOfSensors.Length; sensorIndex++)
            {
                SensorDataListBox.AddItem(sensorNames[sensorIndex]);
                SensorDataListBox.AddItemSecondColum(sSerial[sensorIndex]);
            }
            // Column headings are the localized type and serial-number strings with a colon
            // appended.
            SensorDataListBox.FirstSmallHeading = mainMenuForm.allTextStrings.String_Type + ":";
            SensorDataListBox.SecondSmallHeading = mainMenuForm.allTextStrings.Sensor_SerialNumber + ":";

            // The list is drawn only after all rows and headings are set, so the first draw shows
            // the complete list.
            SensorDataListBox.DrawListBox();
        }
        /// <summary>
        /// Picks the string on mainMenuForm.ex that matches each listed sensor type and reads that
        /// serial number. Any other type returns an empty string, so its row shows a blank serial.
        /// </summary>
        private string ReturnSerial(enumTypeOfSensor typeOfSensor)
        {
            switch(typeOfSensor)
            {
                case enumTypeOfSensor.BoomSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.BoomSensorString);
                case enumTypeOfSensor.ArticBoomSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.ArticBoomSensorString);
                case enumTypeOfSensor.ArmSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.ArmSensorString);
                case enumTypeOfSensor.ArmLaserSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.ArmLaserSensorString);
                case enumTypeOfSensor.BucketSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.BucketSensorString);
                case enumTypeOfSensor.PitchRollSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.PitchRollSensorString);
                case enumTypeOfSensor.PitchRollCompassSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.PitchRollCompassSensorString);
                case enumTypeOfSensor.TiltBucketSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.TiltBucketSensorString);
                default:
                    return "";
            }
        }

        private void ButtonSettings()
        {
            // Its Pressed handler is hooked here and removed again in DisposeAndClose.
            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
        }
        /// <summary>
        /// Shows and activates a new sensor settings form first, then disposes and closes this one.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            SensorSettingsForm sensSetForm = new SensorSettingsForm(mainMenuForm);
            sensSetForm.Visible = true;
            sensSetForm.Activate();

            this.DisposeAndClose();
        }
        /// <summary>
        /// The designer container is disposed only when disposing is true and a container exists;
        /// base cleanup runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Initializes the form's components.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

            this.AutoScroll = true;                          //Scroll bar autimatically appears when need.
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AllSensorsInfoForm";
            this.Text = "AllSensorsInfoForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
