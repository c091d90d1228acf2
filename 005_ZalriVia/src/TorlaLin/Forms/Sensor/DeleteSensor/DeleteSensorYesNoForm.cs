/*
 * Asks the user to confirm deleting one sensor of the current excavator. The incoming sensor name
 * is matched against stored sensor name strings to find its sensor type and the text shown in the
 * question. Yes deletes the sensor, recording its serial number when one can be read and informing
 * the serial port supervisor; No changes nothing. Both answers open a new SensorSettingsForm and
 * close this form, except that a failed deletion leaves it open.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.Windows.Forms;
using TorlaLin.Sensor;

namespace TorlaLin.Forms.Sensor.DeleteSensor
{
    public class DeleteSensorYesNoForm : ZalriViaForm
    {
        private PictureBoxButton YesButton; private PictureBoxButton NoButton;
        /// <summary>
        /// TypeOfSensorToDelete and sSensorNameToShowUser are derived from sSensorName during
        /// setup; sSensorName itself is what the delete calls receive.
        /// </summary>
        private enumTypeOfSensor TypeOfSensorToDelete; private string sSensorName; private string sSensorNameToShowUser;

        public DeleteSensorYesNoForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string sSensorNameIncoming)
        {
            this.InitializeComponent(); mainMenuForm = mainMenuFormIncoming; sSensorName = sSensorNameIncoming; 
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Names are compared in order by exact string equality; the cutter head rotation
                // sensor is recognised by its displayed text, not a stored sensor string. A name
                // that matches nothing gets NOT_INSTALLED_SO_EXIT and no display text, so the
                // question shows empty quotes.
                if (sSensorName == mainMenuForm.ex.PitchRollCompassSensorString) { TypeOfSensorToDelete = enumTypeOfSensor.PitchRollCompassSensor; sSensorNameToShowUser = mainMenuForm.allTextStrings.Sensor_PitchRollCompass; }
                else if (sSensorName == mainMenuForm.ex.PitchRollSensorString) { sSensorNameToShowUser = mainMenuForm.allTextStrings.Sensor_PitchRoll; TypeOfSensorToDelete = enumTypeOfSensor.PitchRollSensor; }
                else if (sSensorName == mainMenuForm.ex.BoomSensorString) { sSensorNameToShowUser = mainMenuForm.allTextStrings.Sensor_Boom; TypeOfSensorToDelete = enumTypeOfSensor.BoomSensor; }
                else if (sSensorName == mainMenuForm.ex.ArmSensorString) { sSensorNameToShowUser = mainMenuForm.allTextStrings.Sensor_Arm; TypeOfSensorToDelete = enumTypeOfSensor.ArmSensor; }
                else if (sSensorName == mainMenuForm.ex.ArmLaserSensorString) { sSensorNameToShowUser = mainMenuForm.allTextStrings.Sensor_ArmLaser; TypeOfSensorToDelete = enumTypeOfSensor.ArmLaserSensor; }
                else if (sSensorName == mainMenuForm.ex.BucketSensorString) { sSensorNameToShowUser = mainMenuForm.allTextStrings.Sensor_Bucket; TypeOfSensorToDelete = enumTypeOfSensor.BucketSensor; }
                else if (sSensorName == mainMenuForm.ex.TiltBucketSensorString) { sSensorNameToShowUser = mainMenuForm.allTextStrings.Sensor_TiltBucket; TypeOfSensorToDelete = enumTypeOfSensor.TiltBucketSensor; }
                else if (sSensorName == mainMenuForm.ex.ArticArmSensorString) { sSensorNameToShowUser = mainMenuForm.allTextStrings.Sensor_ArticArm; TypeOfSensorToDelete = enumTypeOfSensor.ArticArmSensor; }
                else if (sSensorName == mainMenuForm.ex.ArticBoomSensorString) { sSensorNameToShowUser = mainMenuForm.allTextStrings.Sensor_ArticBoom; TypeOfSensorToDelete = enumTypeOfSensor.ArticBoomSensor; }
                else if (sSensorName == mainMenuForm.allTextStrings.Sensor_CutterHeadRotation) { sSensorNameToShowUser = sSensorName; TypeOfSensorToDelete = enumTypeOfSensor.CutterHeadRotation; }
                else { TypeOfSensorToDelete = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT; }

                // Window settings and buttons are set up only after the sensor type is known, and
                // LabelSettings draws the question last.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings(); LabelSettings(); 
            }
            catch (OutOfMemoryException OOMexc)
            {
                // On running out of memory the user sees two messages, including the managed heap
                // size; then the picture box and buttons are disposed, a full collection runs and
                // setup is retried by calling this method recursively.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose(); YesButton.Dispose(); NoButton.Dispose(); GC.Collect(); GC.WaitForPendingFinalizers(); OOMexc.ToString(); AddControlsAndCreateObjects();
            }
        }

        public override void DisposeAndClose()
        {
            //Tidy up
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }  if (this.YesButton != null) { this.YesButton.Dispose(); } if (this.NoButton != null) { this.NoButton.Dispose(); }
            // Detaching the handlers added in ButtonSettings drops the buttons' references to this
            // form.
            if (YesButton != null) { this.YesButton.Pressed -= new EventHandler(YesButton_Pressed); }
            if (NoButton != null) { this.NoButton.Pressed -= new EventHandler(NoButton_Pressed); }
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (this.YesButton != null) { this.YesButton.Dispose(); } if (NoButton != null) { this.NoButton.Dispose(); }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void ButtonSettings()
        {
            // A button already in Controls is shown and brought to the front; otherwise a new one
            // is created with its handler, so a repeat call adds no second handler to an existing
            // button.
            if (this.Controls.Contains(YesButton)) { this.YesButton.Visible = true; this.YesButton.BringToFront(); }
            else { YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this); YesButton.Pressed += new EventHandler(YesButton_Pressed); }
            if (this.Controls.Contains(NoButton)) { this.NoButton.Visible = true; this.NoButton.BringToFront(); }
            else { NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this); NoButton.Pressed += new EventHandler(NoButton_Pressed); }
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            //Delete specified sensor
            bool bSuccess = false;
            // The cutter head rotation sensor is deleted through DeleteRotationSensor with index 0
            // and counted as success; every other sensor goes through DeleteSensor, whose result
            // decides what follows.
            if (mainMenuForm.allTextStrings.Sensor_CutterHeadRotation == this.sSensorName)
            { mainMenuForm.ex.DeleteRotationSensor(0, mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName); bSuccess = true; }
            else
            {
                // One-byte buffer passed by ref so the read can replace it; the serial number is
                // recorded with the sensor type only when the read reports success, and deletion
                // goes ahead either way.
                byte[] bRead = new byte[1];
                if (mainMenuForm.ex.ReadSensorSerialNumber(this.sSensorName, ref bRead))
                {
                    mainMenuForm.ex.SNofRecentlyDeletedSensors_WRITE(TypeOfSensorToDelete, bRead);
                }
                bSuccess = mainMenuForm.ex.DeleteSensor(this.sSensorName);
            }
            // On a failed deletion nothing else happens and this form stays open with both
            // buttons.
            if (bSuccess == true)
            {
                // Only non-cutter-head sensors are reported to the serial port supervisor.
                if (mainMenuForm.allTextStrings.Sensor_CutterHeadRotation != this.sSensorName) { mainMenuForm.serialPortSupervisor.DeleteSensor(TypeOfSensorToDelete); }
                SensorSettingsForm AddSensorForm = new SensorSettingsForm(mainMenuForm) { Visible = true };
                AddSensorForm.Activate();
                DisposeAndClose();
            }
        }
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // No leaves all sensor data unchanged and returns to a fresh SensorSettingsForm.
            SensorSettingsForm AddSensorForm = new SensorSettingsForm(mainMenuForm) { Visible = true };
            AddSensorForm.Activate();
            DisposeAndClose();
        }


        private void LabelSettings()
        {
            // The machine mode text goes at the form's Location plus the tracking label offsets,
            // in screen-scaled 10 pt type.
            Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
            (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
            // The question sits 80 units from the top before scaling, in a box sized by the
            // full-screen label width and height.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.String_AreYouSureYouWantToDelete + " '" + this.sSensorNameToShowUser + "' ?",
                ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f),
                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF
                (mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80, mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }
        #region Component Designer generated code


        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DeleteSensorYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0F, 96.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DeleteSensorYesNoForm";
            this.Text = "DeleteExcavatorYesNoForm";
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
