/*
 * Records SBF data from the GNSS rover to a log file while showing a running count of received
 * blocks, then restores NMEA output and uploads the log when the user goes back. Opening the
 * window pauses the app's normal GPS reading, subscribes to block events, switches the rover from
 * NMEA to SBF output of PvtGeodetic blocks, and starts the SBF parser and the logger on logName.
 * Each block event increments a counter and uses Invoke to redraw the count on the form's thread.
 * The Back button undoes those steps, passes the log name and receiver serial number to the
 * upload, opens the position system info form and closes this one.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using ZalriVia;
using ZalriVia.GraphicClasses;
using ZalriVia.GnssPositioning;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS.GPSSystemsInfo;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    internal class LogSBFForm : ZalriViaForm
    {
        // The buttons
        private PictureBoxButton BackButton;

        private bool bStopDrawing;

        /// <summary>
        /// Blocks received since this window opened, starting at 0. It is shown after the
        /// Sensor_Measurements text, so after three blocks the line reads that text followed by ":
        /// 3".
        /// </summary>
        private int messageCounter;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The same name goes to the rover's logger and later to UploadSBF, so both refer to one
        /// log file.
        /// </summary>
        private const string logName = "SeptentrioSBFLog.sbf";

        /// <summary>
        /// True while no redraw is running; a block that arrives while it is false is counted but
        /// not drawn.
        /// </summary>
        private bool finishedDrawing = true;

        // Constructor
        internal LogSBFForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Sensor_Measurements, this.Graphics_ZalriViaForm);

            // GPS reading stays paused for as long as the rover is in SBF mode; BackButton_Pressed
            // sets this back to false.
            mainMenuForm.gpsInformation.suspendRead = true;

            
            mainMenuForm.GnssController.rover.SbfBlockReceived += new EventHandler<SbfBlockReceivedEventArgs>(rover_SbfBlockReceived);
            // NMEA output is turned off and SBF output limited to PvtGeodetic blocks at the
            // default interval, and then the parser and the logger are enabled for that SBF
            // stream.
            mainMenuForm.GnssController.rover.DisableNmeaOutput();
            mainMenuForm.GnssController.rover.EnableSbfOutput(OutputInterval.Default, new SbfBlock[] { SbfBlock.PvtGeodetic });
            mainMenuForm.GnssController.rover.EnableGnssDataParser(GnssDataFormat.Sbf);
            mainMenuForm.GnssController.rover.EnableGnssDataLogger(logName);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        private void rover_SbfBlockReceived(object sender, SbfBlockReceivedEventArgs e)
        {
            // The count rises for every block, even when the redraw below is skipped.
            messageCounter++;

            try
            {
            // Invoke runs the delegate on the form's thread and waits for it. The delegate redraws
            // the background and the counted text, then refreshes the picture box.
            this.Invoke(
                (ThreadStart)delegate
                {
                    if (finishedDrawing)
                    {
                        finishedDrawing = false;
                        mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
                        mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Sensor_Measurements + ": " + messageCounter.ToString(), this.Graphics_ZalriViaForm);
                        this.PictureBox_ZalriViaForm.Refresh();
                        finishedDrawing = true;
                    }
                });
            }
            catch (ObjectDisposedException)
            {
                // The form was closed while this block was waiting for the UI thread.
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Teardown undoes setup: detach the handler, stop the logger, parser and SBF output,
            // restore NMEA through GnssController rather than the rover, and let the app's GPS
            // reading resume.
            mainMenuForm.GnssController.rover.SbfBlockReceived -= new EventHandler<SbfBlockReceivedEventArgs>(rover_SbfBlockReceived);
            mainMenuForm.GnssController.rover.DisableGnssDataLogger();
            mainMenuForm.GnssController.rover.DisableGnssDataParser();
            mainMenuForm.GnssController.rover.DisableSbfOutput();
            mainMenuForm.GnssController.EnableNMEAOutput();
            mainMenuForm.gpsInformation.suspendRead = false;

            // The upload receives the log file name and the serial number of the rover's GNSS
            // receiver component.
            mainMenuForm.syncWithOffice.UploadSBF(new string[] { logName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber });

            mainMenuForm.gpsInformation.bInNMEAWindow = false;

            // The next window is shown before this one is disposed.
            PositionSystemInfoForm positionSystemInfoForm = new PositionSystemInfoForm(mainMenuForm);
            positionSystemInfoForm.Visible = true;
            positionSystemInfoForm.Activate();

            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {        
            // Handler removal comes before disposal. A new delegate with the same target and
            // method is equal to the one added during setup, so removing it detaches that handler.
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Designer generated code

        /// <summary>
        /// This method is required for Windows Mobile Designer support.
        /// Do not change the method contents inside the source code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // LogSBFForm

            // auto scaling
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;

            // size
            this.ClientSize = new System.Drawing.Size(638, 455);

            // name
            this.Name = @"LogSBFForm";

            // title
            this.Text = @" LogSBFForm";

            this.ResumeLayout(false);
        }
        #endregion
    }
}
