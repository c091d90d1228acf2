/*
 * Shows live internal accelerometer readings as a ten-row two-column list: calibrated pitch and
 * roll, summed gyro values, uncalibrated pitch and roll, and the three acceleration axes. The
 * constructor builds the controls, then starts a 100 ms Windows Forms timer whose Tick handler
 * rewrites every value column and redraws the list. A finishedDrawing flag is cleared while a
 * refresh runs and set again afterwards. DisposeAndClose stops the timer, waits on that flag and
 * then disposes the controls. The back button opens the sensor settings form and closes this one.
 */
using System;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.Forms.Sensor;
using TorlaLin.DrawingClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;

namespace TorlaLin.Forms.Sensor.SensorInfo
{
    public class InternalSensorInfoForm : ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox listBox;
        private System.ComponentModel.IContainer components;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// True when no refresh is in progress; timer_Tick clears it while writing rows, and
        /// DisposeAndClose waits for it to be true again.
        /// </summary>
        bool finishedDrawing = true;

        public InternalSensorInfoForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();

            // The timer is configured only after AddControlsAndCreateObjects, because every tick
            // writes into list rows that must already exist.
            timer.Interval = 100;
            timer.Enabled = true;
            timer.Tick += new System.EventHandler(this.timer_Tick);
        }
        /// <summary>
        /// Row indices are fixed by the AddItem order in ListBoxSettings: 0 pitch, 1 roll, 2–4
        /// GyroX–Z, 5–6 uncalibrated pitch and roll, 7–9 AccX–Z. Adding or moving a row there means
        /// changing these indices too.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (finishedDrawing)
            {
                finishedDrawing = false;

                // Angles are multiplied by 57.29578 (180/π), so a value of 0.1 becomes 5.729578
                // and shows as "5.73".
                this.listBox.ChangeItemSecondColumn(0, (57.29578f * mainMenuForm.GnssController.gnssAccelerometer.GetPitchAngle()).ToString("F2"));
                this.listBox.ChangeItemSecondColumn(1, (57.29578f * mainMenuForm.GnssController.gnssAccelerometer.GetRollAngle()).ToString("F2"));
                this.listBox.ChangeItemSecondColumn(5, (57.29578f * mainMenuForm.GnssController.gnssAccelerometer.RawPitchAngle).ToString("F2"));
                this.listBox.ChangeItemSecondColumn(6, (57.29578f * mainMenuForm.GnssController.gnssAccelerometer.RawRollAngle).ToString("F2"));
                // Acceleration and gyro sums are shown unscaled, with two decimals.
                this.listBox.ChangeItemSecondColumn(7, mainMenuForm.GnssController.gnssAccelerometer.AccX.ToString("F2"));
                this.listBox.ChangeItemSecondColumn(8, mainMenuForm.GnssController.gnssAccelerometer.AccY.ToString("F2"));
                this.listBox.ChangeItemSecondColumn(9, mainMenuForm.GnssController.gnssAccelerometer.AccZ.ToString("F2"));
                this.listBox.ChangeItemSecondColumn(2, mainMenuForm.GnssController.gnssAccelerometer.GyroXSum.ToString("F2"));
                this.listBox.ChangeItemSecondColumn(3, mainMenuForm.GnssController.gnssAccelerometer.GyroYSum.ToString("F2"));
                this.listBox.ChangeItemSecondColumn(4, mainMenuForm.GnssController.gnssAccelerometer.GyroZSum.ToString("F2"));

                // One redraw follows, after all ten values are updated.
                this.listBox.DrawListBox();

                finishedDrawing = true;
            }
        }
        /// <summary>
        /// Add graphics objects
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            //set current language
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The back button's Pressed handler is hooked here and removed in DisposeAndClose.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            LabelSettings();

            ListBoxSettings();

        }

        /// <summary>
        /// The timer is disabled and unhooked before the wait, so no new refresh starts while the
        /// controls are disposed. The loop then spins until finishedDrawing is true.
        /// </summary>
        public override void DisposeAndClose()
        {
            timer.Enabled = false;
            timer.Tick -= new System.EventHandler(this.timer_Tick);
            // Wait for timer to finish drawing
            do { } while (!finishedDrawing);
            

            // Each dispose is guarded by a null check. The handler is then removed and the
            // disposals are repeated before the form closes through CloseAndDispose.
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
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }
        private void ListBoxSettings()
        {
            // Rows are added as label and empty-value pairs; the value column stays empty until
            // the first timer tick fills it.
            listBox = new TwoColumnListBox(this, mainMenuForm);

            listBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchAngle);
            listBox.AddItemSecondColum(string.Empty);

            listBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollAngle);
            listBox.AddItemSecondColum(string.Empty);

            // Gyro and acceleration rows use fixed labels, while the angle rows use localized
            // strings.
            listBox.AddItem("GyroX");
            listBox.AddItemSecondColum(string.Empty); 
            listBox.AddItem("GyroY");
            listBox.AddItemSecondColum(string.Empty); 
            listBox.AddItem("GyroZ");
            listBox.AddItemSecondColum(string.Empty);

            // Uncalibrated rows reuse the angle strings, with the not-calibrated string and a
            // space in front.
            listBox.AddItem(mainMenuForm.allTextStrings.Sensor_NotCalibrated + " " + mainMenuForm.allTextStrings.Sensor_PitchAngle);
            listBox.AddItemSecondColum(string.Empty);

            listBox.AddItem(mainMenuForm.allTextStrings.Sensor_NotCalibrated + " " + mainMenuForm.allTextStrings.Sensor_RollAngle);
            listBox.AddItemSecondColum(string.Empty);

            listBox.AddItem("AccX");
            listBox.AddItemSecondColum(string.Empty);
            listBox.AddItem("AccY"); 
            listBox.AddItemSecondColum(string.Empty); 
            listBox.AddItem("AccZ");
            listBox.AddItemSecondColum(string.Empty);

            // Drawn once here with empty values, so the list appears before the first tick.
            listBox.DrawListBox();

        }
        private void ButtonSettings()
        {

            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
        }
        /// <summary>
        /// Shows a new sensor settings form, then disposes this one, which also stops the timer.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            SensorSettingsForm sensSetForm = new SensorSettingsForm(mainMenuForm);
            sensSetForm.Visible = true;
            sensSetForm.Activate();

            //close this from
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
            this.Name = "SensorInfoForm";
            this.Text = "SensorInfoForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
