/*
 * Switches the rover from NMEA to SBF output, with PVTGeodetic blocks every second, logs the
 * received data to a file and shows a running count of SBF blocks. Setup in
 * AddControlsAndCreateObjects subscribes to blocks, turns NMEA off and enables SBF output, the
 * parser and the logger, and suspends gpsInformation reading. BackButton_Pressed undoes these
 * steps in reverse order, restores NMEA, uploads the log with the receiver serial number, and
 * returns to the info screen.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using ZalriVia.GnssPositioning;
using ZalriVia.Presentation.Components;
using System.ComponentModel;

namespace TorlaLin.Forms.Settings.Hardware.GPS.GPSSystemsInfo
{
  public class LogSBFForm : ZalriViaForm
  {
    private Controls.PictureBoxButton BackButton;
    /// <summary>
    /// Name of the SBF log file written by the rover logger and later uploaded.
    /// </summary>
    private const string logName = "SeptentrioSBFLog.sbf";
    /// <summary>
    /// Incremented once per SBF block; displayed by the drawing delegate.
    /// </summary>
    private int messageCounter;
    /// <summary>
    /// False while a redraw runs, so a block arriving during a redraw only bumps the count.
    /// </summary>
    private bool finishedDrawing = true;
    private IContainer components = (IContainer) null;

    public LogSBFForm(MainMenuForm mainMenuFormIncoming)
    {
      this.InitializeComponent();
      this.mainMenuForm = mainMenuFormIncoming;
      this.AddControlsAndCreateObjects();
    }

    public override void AddControlsAndCreateObjects()
    {
      this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings((ZalriViaForm) this);
      this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Sensor_Measurements, this.Graphics_ZalriViaForm);
      // Stays suspended until the Back button restores it.
      this.mainMenuForm.gpsInformation.suspendRead = true;
      // Subscribes before SBF output is enabled, so the first blocks are counted.
      this.mainMenuForm.GnssController.rover.SbfBlockReceived += new EventHandler<SbfBlockReceivedEventArgs>(this.rover_SbfBlockReceived);
      this.mainMenuForm.GnssController.rover.DisableNmeaOutput();
      this.mainMenuForm.GnssController.rover.EnableSbfOutput(OutputInterval.Every1s, new SbfBlock[] { SbfBlock.PVTGeodetic });
      this.mainMenuForm.GnssController.rover.EnableGnssDataParser(GnssDataFormat.Sbf);
      this.mainMenuForm.GnssController.rover.EnableGnssDataLogger("SeptentrioSBFLog.sbf");
      this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
      this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, (Form) this);
      this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
    }

    private void rover_SbfBlockReceived(object sender, SbfBlockReceivedEventArgs e)
    {
      // Counted before marshalling, so every block is included even when its redraw is skipped.
      ++this.messageCounter;
      // Invoke runs the redraw on the UI thread and blocks the calling thread until it finishes.
      this.Invoke((Delegate) new ThreadStart(() =>
      {
        if (!this.finishedDrawing)
          return;
        this.finishedDrawing = false;
        this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
        this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Sensor_Measurements + ": " + this.messageCounter.ToString(), this.Graphics_ZalriViaForm);
        this.PictureBox_ZalriViaForm.Refresh();
        this.finishedDrawing = true;
      }));
    }

    private void BackButton_Pressed(object sender, EventArgs e)
    {
      // Teardown runs in reverse order of setup: unsubscribe, stop the logger, parser and SBF
      // output, then re-enable NMEA and resume reading.
      this.mainMenuForm.GnssController.rover.SbfBlockReceived -= new EventHandler<SbfBlockReceivedEventArgs>(this.rover_SbfBlockReceived);
      this.mainMenuForm.GnssController.rover.DisableGnssDataLogger();
      this.mainMenuForm.GnssController.rover.DisableGnssDataParser();
      this.mainMenuForm.GnssController.rover.DisableSbfOutput();
      this.mainMenuForm.GnssController.EnableNMEAOutput();
      this.mainMenuForm.gpsInformation.suspendRead = false;
      // Upload arguments are the log file name followed by the receiver's serial number.
      this.mainMenuForm.syncWithOffice.UploadSBF(new string[2]
      {
        "SeptentrioSBFLog.sbf",
        this.mainMenuForm.GnssController.rover.Components[GnssRoverComponent.Receiver].SerialNumber
      });
      this.mainMenuForm.gpsInformation.bInNMEAWindow = false;
      new PositionSystemInfoForm(this.mainMenuForm) { Visible = true }.Activate();
      this.DisposeAndClose();
    }

    public override void DisposeAndClose()
    {
      if (this.BackButton != null)
        this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
      if (this.PictureBox_ZalriViaForm != null)
        this.PictureBox_ZalriViaForm.Dispose();
      if (this.BackButton != null)
        this.BackButton.Dispose();
      UseFulDisposeMethods.CloseAndDispose(this);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(638, 455);
      this.Name = nameof (LogSBFForm);
      this.Text = " LogSBFForm";
      this.ResumeLayout(false);
    }
  }
}
