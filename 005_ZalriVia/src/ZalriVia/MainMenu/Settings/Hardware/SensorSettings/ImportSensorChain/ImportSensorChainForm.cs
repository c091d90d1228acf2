/*
 * Shows a screen that imports a three- or four-sensor chain from the coordinator through the
 * serial port supervisor, stores the sensor values, and then returns to the sensor settings
 * screen. Pressing an import button disables the form, starts a half-second timer that animates a
 * progress message, and asks the supervisor to run the import. The supervisor's result event then
 * stops the timer and, on success, stores the values. When the internet is reachable it offers to
 * register the computer serial, and finally it opens the sensor settings screen. The button
 * handlers set the flags bCalibrateSensorsForTesting and bImportSensorTwoPitchRollCompass, and the
 * result handler reads them, so they must be set before the import starts.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using System.Drawing;
using System.Threading;
using ZalriVia.MainMenu.Settings.SensorSettings;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;

namespace ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ImportSensorChain
{
    /// <summary>
    /// Imports the sensor chain from the coordinator and calibrates the sensors
    /// </summary>
    internal class ImportSensorChainForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton Import4sensorsButton;
        private PictureBoxButton Import3sensorsButton;
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Dot counter for the progress message. LabelSettings moves it through 1 to 4 and sets it
        /// back to 0 on the fifth tick.
        /// </summary>
        private int iTxtNumber;
        /// <summary>
        /// Counts how many times the progress message has been redrawn.
        /// </summary>
        private int iLabelSettingsCounter;
        private System.ComponentModel.IContainer components;

        //_________________________________________________________
        // INFO SCREEN 126
        internal ImportSensorChainForm(MainMenuForm mainMenuFormIncoming)
        {
            // Calls sub InitializeComponent()
            InitializeComponent();

            // sets the variable mainMenuForm from other forms, to this current form
            mainMenuForm = mainMenuFormIncoming;

            // mainMenuForm must be assigned before this call, because every setup step reads
            // shared graphics, serial and excavator state from it.
            AddControlsAndCreateObjects();
        }
        //_________________________________________________________
        // INFO SCREEN 127
        /// <summary>
        /// Initial Settings
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Standard window settings are applied first, so the form's location and drawing
                // surfaces exist before the buttons are placed relative to Location.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // Subscribes to the supervisor's import result. The result handler and the Back
                // button both remove this subscription again.
                mainMenuForm.serialPortSupervisor.ResultOfImportingSensorChainEvent += new SerialPortSupervisor.ResultOfImportingSensorChainEventHandler(serialPortSupervisor_ResultOfImportingSensorChainEvent);

                ButtonSettings();

                // The progress timer is created disabled and only an import button enables it.
                // Each 500 ms tick redraws the progress text.
                timer = new System.Windows.Forms.Timer();
                timer.Interval = 500;
                timer.Enabled = false;
                timer.Tick += new EventHandler(timer_Tick);
            }
            catch (OutOfMemoryException ex)
            {
                // On out-of-memory, the picture box and any buttons already created are disposed
                // and garbage is collected. Setup is then retried by calling this method again.
                MessageBox.Show("OutOfMemoryException! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();
                if (BackButton != null)
                {
                    BackButton.Dispose();
                }
                if (Import4sensorsButton !=null)
                {
                    Import4sensorsButton.Dispose();
                }
                if (Import3sensorsButton != null)
                {
                    Import3sensorsButton.Dispose();
                }

                // Waiting for pending finalizers after Collect lets finalizers release their
                // resources before the retry allocates again.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();

                AddControlsAndCreateObjects();
            }
        }
        //_________________________________________________________
        // INFO SCREEN 128
        /// <summary>
        /// Closes this window
        /// </summary>
        internal override void DisposeAndClose()
        {
            // The null checks let this run even when a control was never created.
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (Import4sensorsButton != null)
            {
                Import4sensorsButton.Dispose();
            }
            if (Import3sensorsButton != null)
            {
                Import3sensorsButton.Dispose();
            }

            // Closing is handed to the shared helper after the form's own controls are released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        //_________________________________________________________
        // INFO SCREEN 129
        #region tm wait time !
        private void timer_Tick(object sender, System.EventArgs e)
        {
            // Each tick redraws the whole progress screen.
            LabelSettings();
        }
        #endregion tm wait time !

        //_________________________________________________________
        // INFO SCREEN 130
        private void LabelSettings()
        {
            iLabelSettingsCounter++;
            iTxtNumber++;

            // The untouched background is stretched over the whole form bitmap. This erases the
            // previous text before the new text is drawn.
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                                            new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                                            new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                                            GraphicsUnit.Pixel);

            // Buttons are hidden, disabled and sent to the back on every tick, so nothing can be
            // pressed while the import runs.
            if (Import4sensorsButton != null)
            {
                Import4sensorsButton.Enabled = false;
                Import4sensorsButton.Visible = false;
                Import4sensorsButton.SendToBack();
            }
            if (Import3sensorsButton != null)
            {
                Import3sensorsButton.Enabled = false;
                Import3sensorsButton.Visible = false;
                Import3sensorsButton.SendToBack();
            }
            if (BackButton != null)
            {
                BackButton.Enabled = false;
                BackButton.Visible = false;
                BackButton.SendToBack();
            }


            // Trace: ticks set iTxtNumber to 1, 2, 3 and 4, showing one to four dots. The fifth
            // tick gets 5, shows one dot and resets the counter to 0. The sixth tick is then 1
            // again, so one dot appears twice in a row.
            if (iTxtNumber == 1)
            {
                sTextToDisplay = "Importing sensor chain from EEPROM.";
            }
            else if (iTxtNumber == 2)
            {
                sTextToDisplay = "Importing sensor chain from EEPROM..";
            }
            else if (iTxtNumber == 3)
            {
                sTextToDisplay = "Importing sensor chain from EEPROM...";
            }
            else if (iTxtNumber == 4)
            {
                sTextToDisplay = "Importing sensor chain from EEPROM....";
            }
            else
            {
                sTextToDisplay = "Importing sensor chain from EEPROM.";
                iTxtNumber = 0;
            }


            // The text box is given in base coordinates (20, 150, 620 by 40) and is scaled to the
            // screen in the same way as the font.
            Graphics_ZalriViaForm.DrawString(sTextToDisplay, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 150, 620, 40)));


            // Refresh makes the picture box show the new drawing at once.
            PictureBox_ZalriViaForm.Refresh();
        }
        //_________________________________________________________
        // INFO SCREEN 131
        private bool bCalibrateSensorsForTesting = false;
        private string sTextToDisplay = "";
        /// <summary>
        /// Decides whether the pitch/roll/compass sensor is stored after the import: true for the
        /// four-sensor chain, false for the three-sensor chain.
        /// </summary>
        private bool bImportSensorTwoPitchRollCompass = true;
        /// <summary>
        /// Settings to all buttons on this form that can be pressed to generate events
        /// </summary>
        private void ButtonSettings()
        {
            Rectangle ImportButton3sensorsRectangle, ImportButton4sensorsRectangle;

            // Example: with side distance 10, top distance 10, label height 30, gap 20 and
            // Location (0, 0), the four-sensor button starts at (10, 60), just below the tracking
            // label.
            ImportButton4sensorsRectangle = new Rectangle(mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide + Location.X,
                                                          mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                                                          mainMenuForm.graphicParameters.MenuButtonDistanceFromFormTrackingLabel + Location.Y,
                                                          mainMenuForm.graphicParameters.MenuButtonWidth, mainMenuForm.graphicParameters.MenuButtonHeight);

            Import4sensorsButton = new PictureBoxButton(mainMenuForm, ImportButton4sensorsRectangle, mainMenuForm.graphicParameters.MenuButtonBackColor,
                                                        mainMenuForm.graphicParameters.MenuButtonBackColorSelected,
                                                        "Import 4 sensors and calibrate", FontClass.Font_Regular_22f, Convert.ToInt32(20), Convert.ToInt32(15), Color.Black,
                                                        "Import sensor chain S1 - S2 - S4 - S5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), Convert.ToInt32(20), Convert.ToInt32(50), Color.DarkGray,
                                                        (int)ZalriViaImage_all.Nr.ButtonBackGround_purple_active);
            Controls.Add(Import4sensorsButton);
            Import4sensorsButton.Anchor = mainMenuForm.graphicParameters.MenuButtonAnchorStylesGet;
            Import4sensorsButton.Enabled = true;
            Import4sensorsButton.Visible = true;
            Import4sensorsButton.BringToFront();
            Import4sensorsButton.Pressed += new EventHandler(Import4sensorsButton_Pressed);

            // The three-sensor button shares the first button's X and sits one button height plus
            // the vertical spacing below it. With a height of 60 and spacing of 10, starting from
            // Y 60, it starts at Y 130.
            ImportButton3sensorsRectangle = new Rectangle(Import4sensorsButton.Location.X,
                                                          Import4sensorsButton.Location.Y + Import4sensorsButton.Height + mainMenuForm.graphicParameters.MenuButtonVerticalDistanceBetweenButtons,
                                                          mainMenuForm.graphicParameters.MenuButtonWidth, mainMenuForm.graphicParameters.MenuButtonHeight);

            Import3sensorsButton = new PictureBoxButton(mainMenuForm, ImportButton3sensorsRectangle, mainMenuForm.graphicParameters.MenuButtonBackColor,
                                                        mainMenuForm.graphicParameters.MenuButtonBackColorSelected,
                                                        "Import 3 sensors and calibrate", FontClass.Font_Regular_22f, Convert.ToInt32(20), Convert.ToInt32(15), Color.Black,
                                                        "Import sensor chain S1 - S4 - S5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), Convert.ToInt32(20), Convert.ToInt32(50), Color.DarkGray,
                                                        (int)ZalriViaImage_all.Nr.ButtonBackGround_purple_active);
            Controls.Add(Import3sensorsButton);
            Import3sensorsButton.Pressed += new EventHandler(Import3sensorsButton_Pressed);

            // The Back button is built by the shared button helper for this form.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        /// <summary>
        /// Handles the supervisor's import result. It unsubscribes itself first, so it runs once
        /// per subscription.
        /// </summary>
        void serialPortSupervisor_ResultOfImportingSensorChainEvent(object sender, bool bSensorChainSuccessfullyImported)
        {
            mainMenuForm.serialPortSupervisor.ResultOfImportingSensorChainEvent -= serialPortSupervisor_ResultOfImportingSensorChainEvent;
            // The timer is stopped and its tick handler removed, so the progress text stops
            // redrawing while the next screen opens.
            timer.Enabled = false;
            timer.Tick -= new EventHandler(timer_Tick);


            if (bSensorChainSuccessfullyImported)
            {
                // Sensor values are stored only when the import succeeded and an import button set
                // the calibration flag.
                if (bCalibrateSensorsForTesting)
                {

                    //when testing sensors
                    if (mainMenuForm.ex.GetCurrentExcavatorName != mainMenuForm.ex.TemporaryExcavatorNameString)
                    {
                        mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString, true,
                                                                       mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString), false, "");
                        // Pitch, roll and compass are stored only for the four-sensor chain. The
                        // supervisor is then marked as having a calibrated compass.
                        if (bImportSensorTwoPitchRollCompass)
                        {

                            mainMenuForm.ex.StorePitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, true, mainMenuForm.ex.ReadPitchOffset(mainMenuForm.ex.GetCurrentExcavatorName),
                                                                              mainMenuForm.ex.ReadRollOffset(mainMenuForm.ex.GetCurrentExcavatorName), true, 0F, 0F, 1.0F, 1.0F, false, "", true);

                            mainMenuForm.serialPortSupervisor.GetSet_bCompassCalibrated = true;
                        }
                        mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString, true,
                                                                       mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString), false, "");
                        mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString, true,
                                                                       mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString), false, "");
                    }
                    else
                    {
                        mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString, true, 0F, false, "");
                        if (bImportSensorTwoPitchRollCompass)
                        {
                            mainMenuForm.ex.StorePitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, true,
                                                                              0F, 0F, true, 0F, 0F, 1.0F,
                                                                              1.0F, false, "", true);
                            mainMenuForm.serialPortSupervisor.GetSet_bCompassCalibrated = true;
                        }
                        mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString, true, 0F, false, "");
                        mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString, true, 0F, false, "");
                    }

                    // Tells the supervisor to stop sensor calibration once all values are stored.
                    mainMenuForm.serialPortSupervisor.StopSensorCalibration();
                }
                // The flag is cleared, so a later result stores nothing unless a button sets it
                // again.
                bCalibrateSensorsForTesting = false;
            }

            // The serial prompt is offered only when the internet is reachable. It runs after both
            // successful and failed imports.
            if (ZalriVia.GNSS.GNSSController.IsInternetConnected())
            {
                MessageBoxDP msgboxdp3 = new MessageBoxDP(mainMenuForm, "If you wish, scan computer serial. \r\n" +
                                                          "Then push yes\r\n" +
                                                          "Push no to continue", MessageBoxDP.Buttons.YesAndNo);
                DialogResult dr = msgboxdp3.ShowDialog();

                // Either OK or Yes counts as acceptance. The office license is set first, then the
                // text entered in the dialog is sent as the computer serial.
                if (dr == DialogResult.OK || dr == DialogResult.Yes)
                {
                    mainMenuForm.syncWithOffice.SetComputerOfficeLicense();
                    mainMenuForm.syncWithOffice.SetComputerSerial(msgboxdp3.Text);
                }
            }
            // Both outcomes end on the sensor settings screen, which is opened before this form is
            // closed.
            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);

            sensorSettingsForm.Visible = true;
            sensorSettingsForm.Activate();
            DisposeAndClose();
        }
        //_________________________________________________________
        // INFO SCREEN 154
        private void Import4sensorsButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first blocks repeated presses while the import runs.
            this.Enabled = false;
            bImportSensorTwoPitchRollCompass = true;
            timer.Enabled = true;
            // The flags are set before the import starts, so the result handler reads the chain
            // choice made here.
            bCalibrateSensorsForTesting = true;
            // This four-sensor button passes true; the three-sensor button passes false.
            mainMenuForm.serialPortSupervisor.ImportSensorChainFromCoordinator(true);
        }
        #region Import3sensorsButton_Pressed
        //_________________________________________________________
        // INFO SCREEN 155
        private void Import3sensorsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // With this flag false, the result handler skips storing pitch, roll and compass for
            // the three-sensor chain.
            bImportSensorTwoPitchRollCompass = false;
            timer.Enabled = true;
            bCalibrateSensorsForTesting = true;
            // Passes false, matching the flag set above.
            mainMenuForm.serialPortSupervisor.ImportSensorChainFromCoordinator(false);
        }
        #endregion
        //_________________________________________________________
        // INFO SCREEN 94
        /// <summary>
        /// Returns to the sensor settings window
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Back stores nothing; the result subscription is dropped so a later import does not
            // reach this closed form.
            mainMenuForm.serialPortSupervisor.ResultOfImportingSensorChainEvent -= serialPortSupervisor_ResultOfImportingSensorChainEvent;
            // Opens the sensor settings screen before closing this one.
            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);

            sensorSettingsForm.Visible = true;
            sensorSettingsForm.Activate();
            DisposeAndClose();
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only during explicit disposal and only when it
            // exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form is designed at 96 dpi with Dpi scaling, so at 144 dpi the 638 by 455 client
        /// area grows by a factor of 1.5, to about 957 by 682.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "ImportSensorChainForm";
            this.Text = "ImportSensorChainForm";
            this.ResumeLayout(false);
        }
    }
}
