/*
 * Shows details of one rotation sensor passed in by the caller: brand, model, version and serial
 * number once, and its angle and connection status refreshed every 500 ms.
 * AddControlsAndCreateObjects builds the controls, tells the sensor to start reading angles, and
 * only then creates and starts the Windows Forms timer. Each tick rewrites rows 4 and 5 while a
 * finishedDrawing flag is cleared. DisposeAndClose disposes the sensor, stops the timer, waits for
 * the flag, and then disposes the controls before the form closes.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.GPSSensors;
using TorlaLin.Machine.Calibration;
using TorlaLin.Sensor;

namespace TorlaLin.Forms.Sensor.SensorInfo
{
    public class RotationSensorInfoForm : ZalriViaForm
    {
        /// <summary>
        /// Created in AddControlsAndCreateObjects only after the sensor has started reading angles.
        /// </summary>
        private System.Windows.Forms.Timer windowsFormsTimer;
        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TwoColumnListBox listBox;
        /// <summary>
        /// Supplied by the caller; this form starts its angle reading and disposes it on close.
        /// </summary>
        private RotationSensorClass rotationSensor;
        /// <summary>
        /// Used as the list's heading text.
        /// </summary>
        private string sensorName;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// True when no refresh is in progress; the tick handler clears it around RefreshListBox,
        /// and DisposeAndClose waits for it.
        /// </summary>
        bool finishedDrawing = true;

        /// <summary>
        /// The sensor and name are stored before AddControlsAndCreateObjects, which uses both.
        /// </summary>
        public RotationSensorInfoForm(MainMenuForm mainMenuFormIncoming, RotationSensorClass rotationSensor, string sensorName)
        {
            InitializeComponent();
            this.rotationSensor = rotationSensor;
            this.sensorName = sensorName;
            mainMenuForm = mainMenuFormIncoming;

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
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();
                ListBoxSettings();
                // Reading starts after the list exists and before the timer is created, so the
                // sensor is already running when the first tick fires.
                rotationSensor.StartReadingAngles();

                windowsFormsTimer = new System.Windows.Forms.Timer();
                // With a 500 ms interval, the angle and status rows refresh about twice a second.
                windowsFormsTimer.Interval = 500;
                windowsFormsTimer.Enabled = true;
                windowsFormsTimer.Tick += new System.EventHandler(this.windowsFormsTimer_Tick);

            }
            catch (OutOfMemoryException caughtEx)
            {
                // On OutOfMemoryException the user sees two messages, the picture box is disposed,
                // garbage is collected and the whole setup is rerun; another OutOfMemoryException
                // repeats the cycle.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                this.PictureBox_ZalriViaForm.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();

                string caughtMessage;
                caughtMessage = caughtEx.ToString(); // dummy to get rid of this exception.

                this.AddControlsAndCreateObjects();
            }
        }
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            // A tick does nothing while a refresh is still marked as in progress.
            if(finishedDrawing == true)
            {
                finishedDrawing = false;
                RefreshListBox();
                finishedDrawing = true;
            }
        }

        public override void DisposeAndClose()
        {
            // The sensor is disposed first. The timer is then disabled and unhooked, and the wait
            // sleeps 10 ms at a time until finishedDrawing is true before the timer itself is
            // disposed.
            rotationSensor.Dispose();

            windowsFormsTimer.Enabled = false;
            windowsFormsTimer.Tick -= new System.EventHandler(this.windowsFormsTimer_Tick);

            // Wait for timer to finish drawing
            while (!finishedDrawing) { Thread.Sleep(10); }
            windowsFormsTimer.Dispose();

            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (listBox != null) listBox.Dispose();

            if (BackButton != null) BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);

            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (listBox != null) listBox.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        private void LabelSettings()
        {
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), DrawingClasses.GraphicClasses.NewGraphicClasses.SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }
        private void RefreshListBox()
        {
            // While connected, the angle shows with two decimals, e.g. 12.3456 as "12.35";
            // otherwise it shows "-", so no old angle stays visible.
            if (rotationSensor.ConnectionStatus == ConnectionStatus.Connected)
                listBox.ChangeItemSecondColumn(4, rotationSensor.AngleScaledCorrectly.ToString("F2"));
            else
                listBox.ChangeItemSecondColumn(4, "-");

            // The status row updates on every refresh with the string GetString returns for the
            // current ConnectionStatus.
            listBox.ChangeItemSecondColumn(5, mainMenuForm.gmc.getStringsMethods.GetString(rotationSensor.ConnectionStatus));
            listBox.DrawListBox();
        }
        /// <summary>
        /// Rows are added in this order: 0 brand, 1 model, 2 version, 3 serial, 4 angle, 5 status.
        /// RefreshListBox relies on indices 4 and 5, and those two rows show "-" until the first
        /// tick.
        /// </summary>
        private void ListBoxSettings()
        {
            listBox = new TwoColumnListBox(this, sensorName, "", mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Brand);
            listBox.AddItemSecondColum(rotationSensor.GetBrandName());
            listBox.AddItem(mainMenuForm.allTextStrings.Project_ProjectType);
            listBox.AddItemSecondColum(rotationSensor.Model);
            listBox.AddItem(mainMenuForm.allTextStrings.ProgramSettings_CurrentVersion);
            listBox.AddItemSecondColum(rotationSensor.Version);
            listBox.AddItem(mainMenuForm.allTextStrings.Sensor_SerialNumber);
            listBox.AddItemSecondColum(rotationSensor.SerialNumber);
            listBox.AddItem(mainMenuForm.allTextStrings.Sensor_Angle);
            listBox.AddItemSecondColum("-");
            listBox.AddItem(mainMenuForm.allTextStrings.Sensor_Status);
            listBox.AddItemSecondColum("-");
            listBox.DrawListBox();
        }
        private void ButtonSettings()
        {
            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
        }
        /// <summary>
        /// Shows a new sensor settings form, then disposes this one, which also disposes the sensor
        /// and stops the timer.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
            sensorSettingsForm.Visible = true;
            sensorSettingsForm.Activate();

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
            this.Name = "SensorInfoUsDigitalForm";
            this.Text = "SensorInfoUsDigitalForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
