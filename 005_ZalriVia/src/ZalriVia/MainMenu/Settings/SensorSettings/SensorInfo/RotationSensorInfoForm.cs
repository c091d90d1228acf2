/*
 * Shows a rotation sensor's details in a two-column list and keeps its angle and connection status
 * current. The constructor stores the sensor and name, then AddControlsAndCreateObjects draws the
 * status label, builds the list, starts the sensor reading angles and starts a 500 ms timer. Each
 * tick calls RefreshListBox, which rewrites only the angle and status rows. The back button opens
 * the sensor settings form and then runs DisposeAndClose, which stops the sensor and timer before
 * releasing the controls.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using System.Drawing;
using System.Threading;
using TorlaLin;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Sensor;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.SensorSettings.SensorInfo
{
    partial class RotationSensorInfoForm : ZalriViaForm
    {
        internal RotationSensorInfoForm(MainMenuForm mainMenuFormIncoming, RotationSensorClass rotationSensor, string sensorName)
        {
            // The fields must be set before AddControlsAndCreateObjects runs, because
            // ListBoxSettings reads rotationSensor and sensorName.
            InitializeComponent();
            this.rotationSensor = rotationSensor;
            this.sensorName = sensorName;
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                ListBoxSettings();

                // Angle reading starts before the timer is created, so the sensor is already
                // reading when the first tick calls RefreshListBox.
                rotationSensor.StartReadingAngles();

                windowsFormsTimer = new System.Windows.Forms.Timer();
                // At 500 ms the angle and status rows refresh about twice per second.
                windowsFormsTimer.Interval = 500;
                windowsFormsTimer.Enabled = true;
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
            }
            catch (OutOfMemoryException outOfMemoryException)
            {
                // On OutOfMemoryException the current memory total is shown, the form picture box
                // is disposed, garbage is collected and the whole setup is run again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                outOfMemoryException.ToString();
                AddControlsAndCreateObjects();
            }
        }

        void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            // The flag makes a tick skip its refresh while an earlier refresh has not finished;
            // DisposeAndClose also waits on it.
            if (finishedDrawing)
            {
                finishedDrawing = false;
                RefreshListBox();
                finishedDrawing = true;
            }
        }


        public override void DisposeAndClose()
        {
            // The sensor is disposed first, then the timer is disabled and its handler detached so
            // no new tick starts a refresh.
            rotationSensor.Dispose();
            windowsFormsTimer.Enabled = false;
            windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            // Waits in 10 ms steps until any refresh in progress sets finishedDrawing back to
            // true, so the list box is not disposed while it is being drawn.
            while (!finishedDrawing)
            {
                Thread.Sleep(10);
            }

            windowsFormsTimer.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (listBox != null) listBox.Dispose();
            if (BackButton != null) BackButton.Pressed -= this.BackButton_Pressed;
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (listBox != null) listBox.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }


        private void LabelSettings()
        {
            string statusText = mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
            Font font = FontClass.Font_Regular_10f;

            this.Graphics_ZalriViaForm.DrawString(
                statusText,
                SizeAndLocationClass.AdjustToScreenSize(font),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// AngleStart is 4, the zero-based index of the angle row added fifth in ListBoxSettings,
        /// and AngleStart + 1 is the status row after it.
        /// </summary>
        private void RefreshListBox()
        {
            // The angle is shown only while the connection status is OK; otherwise a dash
            // replaces any stale value.
            if (rotationSensor.ConnectionStatus == TorlaLin.RotationSensorClass.ConnectionStatusEnum.OK)
            {
                // The scaled angle is formatted with two decimals, so 12.3456 is shown as "12.35".
                listBox.ChangeItemSecondColumn(
                    AngleStart,
                    rotationSensor.AngleScaledCorrectly.ToString("F2"));
            }
            else
            {
                listBox.ChangeItemSecondColumn(
                    AngleStart,
                    "-");
            }

            // The status row is updated on every tick whatever the status is, using the text that
            // GetString returns for the current connection status.
            listBox.ChangeItemSecondColumn(
                 AngleStart + 1,
                 mainMenuForm.gmc.getStringsMethods.GetString(rotationSensor.ConnectionStatus));

            listBox.DrawListBox();
        }

        private void ListBoxSettings()
        {
            // Items and their second-column values are added in pairs, so their order sets the row
            // indexes that RefreshListBox uses.
            listBox = new TwoColumnListBox(this, sensorName, "", mainMenuForm);

            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Brand);
            listBox.AddItemSecondColum(rotationSensor.GetBrandName());

            listBox.AddItem(mainMenuForm.allTextStrings.Project_ProjectType);
            listBox.AddItemSecondColum(rotationSensor.Model);

            listBox.AddItem(mainMenuForm.allTextStrings.ProgramSettings_CurrentVersion);
            listBox.AddItemSecondColum(rotationSensor.Version);

            listBox.AddItem(mainMenuForm.allTextStrings.Sensor_SerialNumber);
            listBox.AddItemSecondColum(rotationSensor.SerialNumber);

            listBox.AddItem(mainMenuForm.allTextStrings.Sensor_Angle);//AngleStart
            // The angle and status rows start with a dash until the first timer tick replaces
            // them.
            listBox.AddItemSecondColum("-");

            listBox.AddItem(mainMenuForm.allTextStrings.Sensor_Status);
            listBox.AddItemSecondColum("-");

            listBox.DrawListBox();
        }


        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The settings form is made visible and activated before this form is disposed and
            // closed.
            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
            sensorSettingsForm.Visible = true;
            sensorSettingsForm.Activate();
            DisposeAndClose();
        }
    }
}
