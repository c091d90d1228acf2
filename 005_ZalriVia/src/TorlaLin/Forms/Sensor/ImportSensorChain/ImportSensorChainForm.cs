/*
 * Runs the import of the sensor chain from the coordinator through the main menu's serial port
 * supervisor, then waits for the result. Setup subscribes to the supervisor's
 * ResultOfImportingSensorChainEvent and builds one import button and Back. An import press
 * disables the form, enables a 500 ms timer that hides the buttons and redraws an animated
 * progress line, and asks the supervisor to import. When the result event arrives, the handler
 * unsubscribes and stops the timer. After a successful import it stores the boom, arm laser and
 * bucket angle sensor settings, adds the pitch/roll/compass settings when that flag is set, and
 * ends sensor calibration. In both outcomes it then opens the sensor settings form on the UI
 * thread and closes this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.Forms.Digging.Projects;
using System.IO.Ports;
using TorlaLin.Forms.MainMenu;
using ZalriVia;

using System.Collections.Concurrent;

using ZalriVia.Business.Entities;
using static TorlaLin.Forms.Sensor.ExternalSensors.RoationSensors.RotateKnownNumberOfDegreesForm;
using ZalriVia.Common.Logging;

namespace TorlaLin.Forms.Sensor.ImportSensorChain
{
    public class ImportSensorChainForm : ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton BackButton;

        private TorlaLin.Controls.PictureBoxButton Import4sensorsButton;

        private TorlaLin.Controls.PictureBoxButton Import3sensorsButton;


        /// <summary>
        /// Set by an import press and cleared after a successful result. Only while it is set does
        /// a successful import store sensor settings and stop sensor calibration.
        /// </summary>
        private bool bCalibrateSensorsForTesting;





        /// <summary>
        /// Progress text rebuilt and drawn by LabelSettings on each timer tick.
        /// </summary>
        private string sTextToDisplay = "";

        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Dot counter for the progress text. It advances once per tick and wraps back to zero
        /// after four.
        /// </summary>
        private int iTxtNumber;

        /// <summary>
        /// Chooses whether the pitch/roll/compass record is stored along with the angle sensors.
        /// The import press sets it and passes the same value to ImportSensorChainFromCoordinator.
        /// </summary>
        private bool bImportSensorTwoPitchRollCompass = true;

        private int iLabelSettingsCounter = 0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public ImportSensorChainForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// The result event is subscribed before any button exists, so the handler is in place
        /// before an import can be started.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                mainMenuForm.serialPortSupervisor.ResultOfImportingSensorChainEvent += serialPortSupervisor_ResultOfImportingSensorChainEvent;

                ButtonSettings();

                // The timer starts disabled; only an import press turns the progress animation on.
                timer = new System.Windows.Forms.Timer();
                timer.Interval = 500;
                timer.Enabled = false;
                timer.Tick += new System.EventHandler(timer_Tick);

            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException, the drawing surface and any buttons already created are
                // disposed. A full garbage collection is then forced, and the whole setup runs
                // again from the start.
                MessageBox.Show("OutOfMemoryException! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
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
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }

        }



        //+++++++++++++++++++++++++++++++++
        //"Destructor"
        public override void DisposeAndClose()
        {
            try
            {
                // When called from another thread, the method runs itself again on the UI thread
                // through Invoke, because controls are disposed on the thread that owns them.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(DisposeAndClose));
                }
                else
                {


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



                }
            }
            catch (Exception e)
            {
                // Any exception during disposal is written to the console, and the finally block
                // still closes the form.
                Console.WriteLine(e);
            }
            finally
            {
                UseFulDisposeMethods.CloseAndDispose(this);
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            LabelSettings();
        }

        private void LabelSettings()
        {
            iLabelSettingsCounter++;
            // Ticks 1 to 4 show one to four dots. Tick 5 falls to the else branch, shows one dot
            // and resets the counter to 0, so tick 6 shows one dot again before the count climbs.
            iTxtNumber++;


            // The undisturbed background is copied over the whole bitmap first, which erases the
            // previous progress text before the new one is drawn.
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, this.Bitmap_ZalriViaForm.Width, this.Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);

            // The buttons are disabled, hidden and sent to the back on every tick while the import
            // runs, so they cannot be pressed during it.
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


            // Font and rectangle are scaled with AdjustToScreenSize, so the text keeps its place
            // relative to the screen size.
            Graphics_ZalriViaForm.DrawString(sTextToDisplay, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 150, 620, 40)));

            PictureBox_ZalriViaForm.Refresh();

        }


        private void ButtonSettings()
        {
            // The button sits at the form's location plus the tracking-label side margin. It is
            // placed below the tracking label by that label's top margin and height plus the
            // menu-button gap.
            Rectangle rectangle1 = new Rectangle(Location.X +
                mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                mainMenuForm.graphicParameters.MenuButtonDistanceFromFormTrackingLabel,
            mainMenuForm.graphicParameters.MenuButtonWidth,
            mainMenuForm.graphicParameters.MenuButtonHeight);

            Import4sensorsButton = new PictureBoxButton(mainMenuForm, rectangle1, mainMenuForm.graphicParameters.MenuButtonBackColor, mainMenuForm.graphicParameters.MenuButtonBackColorSelected, "Import 3 sensors and calibrate", DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_22f, 20, 15, Color.Black, "Import sensor chain S1 - S2 - S4 - S5", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), 20, 50, Color.DarkGray, 3);
            Controls.Add(Import4sensorsButton);
            Import4sensorsButton.Anchor = mainMenuForm.graphicParameters.MenuButtonAnchorStylesGet;
            Import4sensorsButton.Enabled = true;
            Import4sensorsButton.Visible = true;
            Import4sensorsButton.BringToFront();
            // The press is wired to Import3sensorsButton_Pressed, so this button runs the import
            // without the pitch/roll/compass record.
            Import4sensorsButton.Pressed += Import3sensorsButton_Pressed;


            Rectangle rectangle2 = new Rectangle(Import4sensorsButton.Location.X,
                Import4sensorsButton.Location.Y + Import4sensorsButton.Height + mainMenuForm.graphicParameters.MenuButtonVerticalDistanceBetweenButtons,
            mainMenuForm.graphicParameters.MenuButtonWidth,
            mainMenuForm.graphicParameters.MenuButtonHeight);



            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);


        }


        private void serialPortSupervisor_ResultOfImportingSensorChainEvent(object sender, bool bSensorChainSuccessfullyImported)
        {
            // Unsubscribing first makes the handler act only once for this form, even if the
            // supervisor raises the event again.
            mainMenuForm.serialPortSupervisor.ResultOfImportingSensorChainEvent -= serialPortSupervisor_ResultOfImportingSensorChainEvent;
            // The timer is stopped and unhooked so the progress animation ends before the next
            // form opens.
            timer.Enabled = false;
            timer.Tick -= new System.EventHandler(timer_Tick);

            if (bSensorChainSuccessfullyImported)
            {
                if (bCalibrateSensorsForTesting)
                {
                    // For a named excavator, each sensor's offset is read back from storage and
                    // stored again. For the temporary excavator, the offsets are stored as 0.
                    if (mainMenuForm.ex.GetCurrentExcavatorName != mainMenuForm.ex.TemporaryExcavatorNameString)
                    {
                        mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString, true, mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString), false, "");
                        if (bImportSensorTwoPitchRollCompass)
                        {
                            // The pitch/roll/compass record is stored only when the chosen import
                            // includes it. The supervisor is then told that the compass is
                            // calibrated.
                            mainMenuForm.ex.StorePitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, true, mainMenuForm.ex.ReadPitchOffset(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm.ex.ReadRollOffset(mainMenuForm.ex.GetCurrentExcavatorName), true, 0, 0, 1, 1, false, "", true);

                            mainMenuForm.serialPortSupervisor.GetSet_bCompassCalibrated = true;
                        }
                        mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString, true, mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString), false, "");
                        mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString, true, mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString), false, "");
                    }
                    else
                    {
                        mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString, true, 0, false, "");
                        if (bImportSensorTwoPitchRollCompass)
                        {
                            mainMenuForm.ex.StorePitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, true, 0, 0, true, 0, 0, 1, 1, false, "", true);

                            mainMenuForm.serialPortSupervisor.GetSet_bCompassCalibrated = true;
                        }
                        mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString, true, 0, false, "");
                        mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString, true, 0, false, "");
                    }

                    // Sensor calibration on the supervisor is stopped only on this path, after all
                    // values are stored.
                    mainMenuForm.serialPortSupervisor.StopSensorCalibration();
                }

                // Cleared after a successful import, so a later result does not store again. After
                // a failed import the flag keeps its value.
                bCalibrateSensorsForTesting = false;
            }

            // In both branches the settings screen opens on the UI thread and this form closes.
            if (this.InvokeRequired)
            {
                // The result event may arrive off the UI thread, so the form change is marshalled
                // with Invoke. The else branch runs the same three steps directly when already on
                // the UI thread.
                this.Invoke((MethodInvoker)(() => {

                    SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
                    sensorSettingsForm.Visible = true;
                    sensorSettingsForm.Activate();

                    DisposeAndClose();

                }));
            }
            else
            {
                SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
                sensorSettingsForm.Visible = true;
                sensorSettingsForm.Activate();

                DisposeAndClose();
            }
        }


        private void Import4sensorsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            bImportSensorTwoPitchRollCompass = true;
            timer.Enabled = true;
            bCalibrateSensorsForTesting = true;

            mainMenuForm.serialPortSupervisor.ImportSensorChainFromCoordinator(true);

        }


        private void Import3sensorsButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the whole form blocks further presses while the supervisor imports. The
            // form is closed, not re-enabled, when the result event arrives.
            this.Enabled = false;

            // The flags are set before the import call, so they are in place if the result event
            // arrives quickly.
            bImportSensorTwoPitchRollCompass = false;
            timer.Enabled = true;
            bCalibrateSensorsForTesting = true;



            // The value passed here matches bImportSensorTwoPitchRollCompass, so the request and
            // the later storing step agree.
            mainMenuForm.serialPortSupervisor.ImportSensorChainFromCoordinator(false);
        }



        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The result handler is removed before closing, so a later import result does not
            // reach this form.
            mainMenuForm.serialPortSupervisor.ResultOfImportingSensorChainEvent -= serialPortSupervisor_ResultOfImportingSensorChainEvent;
            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
            sensorSettingsForm.Visible = true;
            sensorSettingsForm.Activate();
            DisposeAndClose();
        }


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
            // ImportSensorChainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ImportSensorChainForm";
            this.Text = "ImportSensorChainForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
