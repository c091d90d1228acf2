using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using ZalriVia.Common.Utilities;
using ZalriVia.GnssPositioning;
using ZalriVia.GnssPositioning.Cmr;
using ZalriVia.Presentation.Components;
using System.ComponentModel;

namespace TorlaLin.Forms.Settings.Hardware.GPS.GPSSystemsInfo
{
  public class CMRShowCorrectionsForm : ZalriViaForm
  {
    private PictureBoxButton BackButton;
    private PictureBoxButton StartStopButton;
    /// <summary>
    /// Toggled by StartStopButton_Pressed; while true, each timer tick skips drawing and logging,
    /// but incoming messages still update the rows.
    /// </summary>
    private bool bStopDrawing;
    private System.Windows.Forms.Timer windowsFormsTimer;
    private Font fontToUSe;
    private string numberOfSatellites = string.Empty;
    /// <summary>
    /// One element per distinct message number, base ID and antenna position; it grows by one
    /// element for each new combination and never shrinks while the form is open.
    /// </summary>
    private ShowRTCMCorrectionsForm.MessageReceived[] messageReceived = new ShowRTCMCorrectionsForm.MessageReceived[0];
    private RectangleF recToDrawIn;
    private bool bFinishedDrawing = true;
    /// <summary>
    /// Latest reference-coordinates message; it stays null until one arrives, and its antenna
    /// position is then attached to every later row.
    /// </summary>
    private CmrReferenczenlaLorCoordinates posInfo;
    /// <summary>
    /// Set by DisposeAndClose so that a draw already in progress does not re-attach the tick
    /// handler.
    /// </summary>
    private bool bEndDrawing;
    private System.ComponentModel.IContainer components = null;

    public CMRShowCorrectionsForm(MainMenuForm mainMenuFormIncoming)
    {
      this.InitializeComponent();
      this.mainMenuForm = mainMenuFormIncoming;
      this.AddControlsAndCreateObjects();
    }

    public override void AddControlsAndCreateObjects()
    {
      this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
      // Switched back off in DisposeAndClose.
      this.mainMenuForm.GnssController.rover.DifferentialCorrectionsMessageParsing = true;
      this.fontToUSe = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f);
      this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
      this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
      this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
      this.StartStopButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 3, 1), ImageFileRetriever.media_pause(), this.mainMenuForm.allTextStrings.String_Stop);
      if (Environment.OSVersion.Platform != PlatformID.Win32NT)
        throw new InvalidEnumArgumentException("Unexpected operating system detected.");
      // Delete then recreate, so each visit to this screen starts with an empty log; disposing the
      // writer from CreateText releases the file for the later AppendText calls.
      if (System.IO.File.Exists(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "\\ZalriVia\\CorrectionLog.txt"))
      {
        if (Environment.OSVersion.Platform != PlatformID.Win32NT)
          throw new InvalidEnumArgumentException("Unexpected operating system detected.");
        System.IO.File.Delete(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "\\ZalriVia\\CorrectionLog.txt");
      }
      if (Environment.OSVersion.Platform != PlatformID.Win32NT)
        throw new InvalidEnumArgumentException("Unexpected operating system detected.");
      System.IO.File.CreateText(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "\\ZalriVia\\CorrectionLog.txt").Dispose();
      this.DrawHeading();
      // Drawing area starts 100 scaled pixels down, below the heading, and has a 5 px margin on
      // each side; it ends 30 px above the back button, so a 638 px wide picture box gives a 628
      // px wide area.
      this.recToDrawIn = new RectangleF(5f, SizeAndLocationClass.AdjustToScreenSize(100f, false), this.PictureBox_ZalriViaForm.Width - 10f, this.PictureBox_ZalriViaForm.Height - SizeAndLocationClass.AdjustToScreenSize(100f, false) - this.BackButton.Height - 30f);
      this.StartStopButton.Pressed += new EventHandler(this.StartStopButton_Pressed);
      this.windowsFormsTimer = new System.Windows.Forms.Timer();
      // Redraw and log once per second.
      this.windowsFormsTimer.Interval = 1000;
      this.windowsFormsTimer.Tick += new EventHandler(this.windowsFormsTimer_Tick);
      this.windowsFormsTimer.Enabled = true;
      this.mainMenuForm.GnssController.rover.CmrMessageReceived += new EventHandler<CmrMessageReceivedEventArgs>(this.rover_CmrMessageReceived);
    }

    private void rover_CmrMessageReceived(object sender, CmrMessageReceivedEventArgs e)
    {
      // Only observables messages carry a satellite count; any other message clears it, so that
      // row gets an empty count and its log line leaves out the satellite part.
      if (e.Message is CmrGnssObservables)
        this.numberOfSatellites = ((CmrGnssObservables) e.Message).SatelliteIds.Count.ToString();
      else
        this.numberOfSatellites = string.Empty;
      int ID = e.MessageNumber;
      if (UsefulBoolMethods.IsMessageWithPosInfo(ID))
        this.posInfo = (CmrReferenczenlaLorCoordinates) e.Message;
      string strRecievedID = string.Empty;
      // strRecievedID stays empty unless IsMessageWithBaseID fills it in.
      UsefulBoolMethods.IsMessageWithBaseID(e.Message, ref strRecievedID);
      // Until a reference coordinates message has arrived, rows carry no antenna position.
      var arp = this.posInfo != null ? this.posInfo.ReferenceAntennaPhaseCenter : null;
      // Rows are matched on message number, base ID and antenna position together, so a new
      // position from the same base starts a new row.
      if (!ShowRTCMCorrectionsForm.MessageReceived.Contains(this.messageReceived, ID, strRecievedID, arp))
      {
        this.messageReceived = UsefulArrayMethods.ExpandArray(this.messageReceived, new ShowRTCMCorrectionsForm.MessageReceived());
        this.messageReceived[this.messageReceived.Length - 1].iMessageNumber = ID;
        this.messageReceived[this.messageReceived.Length - 1].LastTimeReceived = DateTime.Now;
        // A new row has no earlier arrival, so "-" is shown instead of an interval.
        this.messageReceived[this.messageReceived.Length - 1].TimeSinceLast = "-";
        this.messageReceived[this.messageReceived.Length - 1].Message = e.MessageName;
        this.messageReceived[this.messageReceived.Length - 1].iReferenczenlaLorID = strRecievedID;
        this.messageReceived[this.messageReceived.Length - 1].ARP = arp;
        this.messageReceived[this.messageReceived.Length - 1].iMessageCounter = this.messageReceived[this.messageReceived.Length - 1].iMessageCounter + 1;
        this.messageReceived[this.messageReceived.Length - 1].NumberOfSatellites = this.numberOfSatellites;
      }
      else
      {
        int Number = ShowRTCMCorrectionsForm.MessageReceived.GetNumber(this.messageReceived, ID, strRecievedID, arp);
        DateTime now = DateTime.Now;
        // Interval since this row's last arrival, rounded to one decimal and given an "s" suffix:
        // 1.04 s rounds to 1, and the helper then formats it with one decimal.
        this.messageReceived[Number].TimeSinceLast = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(now.Subtract(this.messageReceived[Number].LastTimeReceived).TotalSeconds, 1).ToString(), 1) + "s";
        this.messageReceived[Number].LastTimeReceived = now;
        this.messageReceived[Number].Message = e.MessageName;
        this.messageReceived[Number].ARP = arp;
        this.messageReceived[Number].iMessageCounter = this.messageReceived[Number].iMessageCounter + 1;
        this.messageReceived[Number].NumberOfSatellites = this.numberOfSatellites;
      }
    }

    private void DrawHeading()
    {
      this.mainMenuForm.gmc.drawStringMet.DrawHeadingNMEA(this.mainMenuForm.allTextStrings.GPS_CorrectionData + "(" + this.mainMenuForm.allTextStrings.GPS_LoggingToDiskWhileHere + ")", this.Graphics_ZalriViaForm);
    }

    private void windowsFormsTimer_Tick(object sender, EventArgs e)
    {
      this.ToDoWhenDataReceived();
    }

    private void StartStopButton_Pressed(object sender, EventArgs e)
    {
      // While drawing, the button shows pause and Stop; while paused, it shows play and Start.
      if (this.bStopDrawing)
      {
        this.bStopDrawing = false;
        this.StartStopButton.Image = ImageFileRetriever.media_pause();
        this.StartStopButton.ChangeText(this.mainMenuForm.allTextStrings.String_Stop);
      }
      else
      {
        this.bStopDrawing = true;
        this.StartStopButton.Image = ImageFileRetriever.media_play();
        this.StartStopButton.ChangeText(this.mainMenuForm.allTextStrings.String_Start);
      }
    }

    private void ToDoWhenDataReceived()
    {
      // Skips the tick while paused or while the previous draw has not finished.
      if (this.bStopDrawing || !this.bFinishedDrawing)
        return;
      this.bFinishedDrawing = false;
      // The tick handler is detached for the duration of the draw and re-attached at the end,
      // unless the form is closing.
      this.windowsFormsTimer.Tick -= new EventHandler(this.windowsFormsTimer_Tick);
      // Clear wipes the whole surface, so the heading and the tracking text are drawn again.
      this.Graphics_ZalriViaForm.Clear(ColorDP.ZalriViaGreen);
      this.DrawHeading();
      this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
      string Str = "";
      if (Environment.OSVersion.Platform != PlatformID.Win32NT)
        throw new InvalidEnumArgumentException("Unexpected operating system detected.");
      using (System.IO.StreamWriter streamWriter = System.IO.File.AppendText(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "\\ZalriVia\\CorrectionLog.txt"))
      {
        // Each logged block starts with a timestamp line.
        streamWriter.Write("\r\n" + DateTime.Now.ToString() + "\r\n");
        for (int index = 0; index < this.messageReceived.Length; ++index)
        {
          // Row format is "interval , name , ID = base id", optionally followed by the satellite
          // count, then " Nr: counter".
          string str = this.messageReceived[index].TimeSinceLast + " , " + this.messageReceived[index].Message + " , " + this.mainMenuForm.allTextStrings.GPS_ID + " = " + this.messageReceived[index].iReferenczenlaLorID;
          if (this.messageReceived[index].NumberOfSatellites != string.Empty)
            str = str + " , " + this.mainMenuForm.allTextStrings.GPS_NumberOfSatellites + " " + this.messageReceived[index].NumberOfSatellites + " ,";
          string message = str + " Nr: " + this.messageReceived[index].iMessageCounter.ToString() + "\r\n";
          streamWriter.Write(message);
          Str += message;
          // Rows for messages that carry a position get a second, indented line with the antenna
          // X, Y and Z rounded to 3 decimals, e.g. 1234.56789 becomes 1234.568.
          if (UsefulBoolMethods.IsMessageWithPosInfo(this.messageReceived[index].iMessageNumber))
          {
            string messageRow2 = "    X = " + Math.Round(this.messageReceived[index].ARP.X, 3).ToString() + " ,Y = " + Math.Round(this.messageReceived[index].ARP.Y, 3).ToString() + " ,Z = " + Math.Round(this.messageReceived[index].ARP.Z, 3).ToString() + "\r\n";
            Str += messageRow2;
            streamWriter.Write(messageRow2);
          }
        }
        streamWriter.Flush();
      }
      // Str holds the same text that was written to the log, and it is drawn into recToDrawIn.
      this.mainMenuForm.gmc.drawStringMet.DrawNMEAString(Str, this.Graphics_ZalriViaForm, this.recToDrawIn, this.fontToUSe);
      this.PictureBox_ZalriViaForm.Refresh();
      if (!this.bEndDrawing)
        this.windowsFormsTimer.Tick += new EventHandler(this.windowsFormsTimer_Tick);
      this.bFinishedDrawing = true;
    }

    private void BackButton_Pressed(object sender, EventArgs e)
    {
      // The info screen is opened before this form closes.
      new PositionSystemInfoForm(this.mainMenuForm) { Visible = true }.Activate();
      this.DisposeAndClose();
    }

    public override void DisposeAndClose()
    {
      // Order: stop parsing, flag the end, detach the timer and the rover event, and only then
      // wait for a running draw to finish before disposing the controls it draws on.
      this.mainMenuForm.GnssController.rover.DifferentialCorrectionsMessageParsing = false;
      this.bEndDrawing = true;
      if (this.windowsFormsTimer != null)
        this.windowsFormsTimer.Tick -= new EventHandler(this.windowsFormsTimer_Tick);
      this.windowsFormsTimer.Enabled = false;
      this.mainMenuForm.GnssController.rover.CmrMessageReceived -= new EventHandler<CmrMessageReceivedEventArgs>(this.rover_CmrMessageReceived);
      do
        ;
      while (!this.bFinishedDrawing);
      if (this.BackButton != null)
        this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
      if (this.StartStopButton != null)
        this.StartStopButton.Pressed -= new EventHandler(this.StartStopButton_Pressed);
      if (this.PictureBox_ZalriViaForm != null)
        this.PictureBox_ZalriViaForm.Dispose();
      if (this.BackButton != null)
        this.BackButton.Dispose();
      if (this.StartStopButton != null)
        this.StartStopButton.Dispose();
      if (this.windowsFormsTimer != null)
        this.windowsFormsTimer.Dispose();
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
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new Size(638, 455);
      this.Name = nameof (CMRShowCorrectionsForm);
      this.Text = " CMRShowCorrectionsForm";
      this.ResumeLayout(false);
    }
  }
}
