/*
 * Shows a live readout of the accelerometer and gyro values from the GNSS controller in a
 * two-column list. ListBoxSettings builds the rows in a fixed order, and a 100 ms WinForms timer
 * writes the current values into the second column by row index, then redraws the list. A
 * finishedDrawing flag skips a tick that arrives while an update is still running. The back button
 * opens a new SensorSettingsForm and closes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.SensorSettings.SensorInfo
{
    class InternalSensorInfoForm : ZalriViaForm
    {
        /// <summary>
        /// The interval is set to 100 ms in the constructor, about ten refreshes a second. WinForms
        /// timer ticks run on the UI thread.
        /// </summary>
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Set false while a tick updates and draws the list, so any tick that starts before the
        /// previous one has finished does nothing.
        /// </summary>
        bool finishedDrawing = true;

        internal InternalSensorInfoForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            // The list is built before the timer is enabled, so the first tick finds all ten rows
            // in place.
            AddControlsAndCreateObjects();

            timer.Interval = 100;
            timer.Enabled = true;
            timer.Tick += new EventHandler(timer_Tick);
        }

        void timer_Tick(object sender, EventArgs e)
        {
           
            if (finishedDrawing)
            {
                finishedDrawing = false;

                // Pitch and roll are multiplied by fRad2deg and formatted with two decimals; a
                // scaled value of 1.23456 shows as "1.23". Rows 0 and 1 match the first two rows
                // created in ListBoxSettings.
                listBox.ChangeItemSecondColumn(0, (UseFul_Constants.fRad2deg * mainMenuForm.GnssController.gnssAccelerometer.GetPitchAngle()).ToString("F2"));
                listBox.ChangeItemSecondColumn(1, (UseFul_Constants.fRad2deg * mainMenuForm.GnssController.gnssAccelerometer.GetRollAngle()).ToString("F2"));

                // Rows 5 and 6 are the "not calibrated" rows and take RawPitchAngle and
                // RawRollAngle through the same scaling.
                listBox.ChangeItemSecondColumn(5, (UseFul_Constants.fRad2deg * mainMenuForm.GnssController.gnssAccelerometer.RawPitchAngle).ToString("F2"));
                listBox.ChangeItemSecondColumn(6, (UseFul_Constants.fRad2deg * mainMenuForm.GnssController.gnssAccelerometer.RawRollAngle).ToString("F2"));

                // Acceleration values go to rows 7 to 9 without scaling, only formatted with two
                // decimals.
                listBox.ChangeItemSecondColumn(7, mainMenuForm.GnssController.gnssAccelerometer.AccX.ToString("F2"));
                listBox.ChangeItemSecondColumn(8, mainMenuForm.GnssController.gnssAccelerometer.AccY.ToString("F2"));
                listBox.ChangeItemSecondColumn(9, mainMenuForm.GnssController.gnssAccelerometer.AccZ.ToString("F2"));

                // Gyro sums go to rows 2 to 4, matching the GyroX, GyroY and GyroZ rows even
                // though they are written after acceleration.
                listBox.ChangeItemSecondColumn(2, mainMenuForm.GnssController.gnssAccelerometer.GyroXSum.ToString("F2"));
                listBox.ChangeItemSecondColumn(3, mainMenuForm.GnssController.gnssAccelerometer.GyroYSum.ToString("F2"));
                listBox.ChangeItemSecondColumn(4, mainMenuForm.GnssController.gnssAccelerometer.GyroZSum.ToString("F2"));
                
                // Drawn once, after all ten rows have been updated.
                listBox.DrawListBox();

                finishedDrawing = true;
            }
        }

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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SensorInfoForm";
            this.Text = "SensorInfoForm";
            this.ResumeLayout(false);

        }


        #region Internal Classes

        private System.ComponentModel.IContainer components;
        PictureBoxButton BackButton;

        TwoColumnListBox listBox;
        #endregion



        #region Standard methods
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed +=new EventHandler(BackButton_Pressed);

            LabelSettings();
            ListBoxSettings();
        }


        /// <summary>
        /// The timer is stopped and its handler detached first, so no tick writes to the list after
        /// it is disposed.
        /// </summary>
        public override void DisposeAndClose()
        {
            timer.Enabled = false;
            timer.Tick -= new EventHandler(timer_Tick);

         


            do
            {
              
            }while(!finishedDrawing);

           


            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (listBox != null) listBox.Dispose();
            

         
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
      

            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (listBox != null) listBox.Dispose();


           

            UseFulDisposeMethods.CloseAndDispose(this);
        }


        #endregion


        #region Label methods

        /// <summary>
        /// Draws the current machine mode text once, at the tracking-label position offset by the
        /// form's Location.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }
        #endregion


        /// <summary>
        /// The row order set here fixes the indices used in timer_Tick: 0 pitch, 1 roll, 2 to 4
        /// gyro, 5 and 6 uncalibrated pitch and roll, 7 to 9 acceleration. Each AddItem is followed
        /// by AddItemSecondColum, so both columns stay aligned. Every value starts empty until the
        /// first tick.
        /// </summary>
        private void ListBoxSettings()
        {
            listBox = new TwoColumnListBox(this, mainMenuForm);

            listBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchAngle);
            listBox.AddItemSecondColum(string.Empty);


            listBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollAngle);
            listBox.AddItemSecondColum(string.Empty);

            listBox.AddItem("GyroX");
            listBox.AddItemSecondColum(string.Empty);

            listBox.AddItem("GyroY");
            listBox.AddItemSecondColum(string.Empty);

            listBox.AddItem("GyroZ");
            listBox.AddItemSecondColum(string.Empty);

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

            listBox.DrawListBox();
        }


        #region Button methods

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed +=new EventHandler(BackButton_Pressed);
        }

        /// <summary>
        /// A fresh settings form is created and shown before this form is disposed, so there is
        /// always a visible window.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm); sensorSettingsForm.Visible = true; sensorSettingsForm.Activate();


            DisposeAndClose();
        }

        #endregion
    }
}
