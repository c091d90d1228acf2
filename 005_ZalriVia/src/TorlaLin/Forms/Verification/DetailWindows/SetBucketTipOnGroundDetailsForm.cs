/*
 * Shows a detail window for one step of a verification wizard: a text message, a picture, and on
 * most steps a page counter that the user moves through with Up and Down buttons. The constructor
 * stores the main menu form, the calling form and the wizard step, then
 * AddControlsAndCreateObjects picks the step's text and first picture, builds the buttons and
 * saves a copy of the form bitmap as a fixed background. Each page change calls DrawText, which
 * repaints from that saved background and loads a picture chosen by step and page. Back re-enables
 * the calling form and tears this one down through DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;

namespace TorlaLin.Forms.Verification.DetailWindows
{
  /// <summary>
  /// Detail window opened from a wizard step form; that form is passed in so it can be re-enabled
  /// when this window closes.
  /// </summary>
  public class SetBucketTipOnGroundDetailsForm : ZalriViaForm
  {
    /// <summary>
    /// Text for each of the four pages; DrawText picks one according to messageToDisplayEnum.
    /// </summary>
    private string sFirstMessage;
    private string sSecondMessage;
    private string sThirdMessage;
    private string sFourthMessage;
    /// <summary>
    /// The calling form, which BackButton_Pressed re-enables before this window closes.
    /// </summary>
    private ZalriViaForm setBucketTipOnGroundDetailsForm;
    /// <summary>
    /// Current page; starts at FirstMessage and cycles through the four values with Up and Down.
    /// </summary>
    private SetBucketTipOnGroundDetailsForm.MessageToDisplay messageToDisplayEnum;
    private PictureBoxButton UpButton;
    private PictureBoxButton DownButton;
    private PictureBoxButton BackButton;
    /// <summary>
    /// Picture currently drawn; DrawText disposes it and loads a new one on every repaint.
    /// </summary>
    private Bitmap FirstBitmap;
    private Font TextFont;
    private Brush TextBrush;
    /// <summary>
    /// Copy of the form bitmap taken before any text is drawn, so every repaint starts from a
    /// background without old message text.
    /// </summary>
    private Bitmap ConstantBackGroundToDrawOn;
    /// <summary>
    /// Wizard step this window describes; it selects the text, the pictures, and whether paging
    /// controls and the counter appear.
    /// </summary>
    private PointInSequenceVerifyWizard pointInSequenceEnum;
    private IContainer components;

    public SetBucketTipOnGroundDetailsForm(
      MainMenuForm mainMenuFormIncoming,
      ZalriViaForm setBucketTipOnGroundIncoming,
      PointInSequenceVerifyWizard pointInSequenceIncoming)
    {
      // Runs first so the designer size and scaling are set before the shared window settings are
      // applied.
      this.InitializeComponent();
      this.mainMenuForm = mainMenuFormIncoming;
      this.setBucketTipOnGroundDetailsForm = setBucketTipOnGroundIncoming;
      this.pointInSequenceEnum = pointInSequenceIncoming;
      // Needs mainMenuForm to be assigned already, because the settings helper is reached through
      // it.
      this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
      // Called last because it reads both pointInSequenceEnum and mainMenuForm.
      this.AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Font and brush for the message text; the brush is created here, so this form owns it and
    /// disposes it in DisposeAndClose.
    /// </summary>
    private void SetFontsPensAndBrushes()
    {
      this.TextFont = FontClass.Font_Regular_30f;
      this.TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
    }

    public override void AddControlsAndCreateObjects()
    {
      try
      {
        // A step value not listed below leaves the four strings and the first picture unassigned
        // here.
        switch (this.pointInSequenceEnum)
        {
          case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:
            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_1a_540x395();
            this.sFirstMessage = this.mainMenuForm.allTextStrings.Verify_SetBucketOnGroundAndMarkDetailWindow;
            this.sSecondMessage = this.mainMenuForm.allTextStrings.Verify_SetBucketOnGroundAndMarkDetailWindow;
            this.sThirdMessage = this.mainMenuForm.allTextStrings.Verify_SetBucketOnGroundAndMarkDetailWindow;
            this.sFourthMessage = this.mainMenuForm.allTextStrings.Verify_SetBucketOnGroundAndMarkDetailWindow;
            break;
          case PointInSequenceVerifyWizard.ExtendBucketFully:
            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_1d_540x395();
            this.sFirstMessage = this.mainMenuForm.allTextStrings.Verify_ExtendBucketFullyDetailWindow;
            this.sSecondMessage = this.mainMenuForm.allTextStrings.Verify_ExtendBucketFullyDetailWindow;
            this.sThirdMessage = this.mainMenuForm.allTextStrings.Verify_ExtendBucketFullyDetailWindow;
            this.sFourthMessage = this.mainMenuForm.allTextStrings.Verify_ExtendBucketFullyDetailWindow;
            break;
          case PointInSequenceVerifyWizard.TakeBucketFullyIn:
            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_3c_540x395();
            this.sFirstMessage = this.mainMenuForm.allTextStrings.Verify_TakeFullyInDetailWindow;
            this.sSecondMessage = this.mainMenuForm.allTextStrings.Verify_TakeFullyInDetailWindow;
            this.sThirdMessage = this.mainMenuForm.allTextStrings.Verify_TakeFullyInDetailWindow;
            this.sFourthMessage = this.mainMenuForm.allTextStrings.Verify_TakeFullyInDetailWindow;
            break;
        }
        // Every window opens on the first page, whichever step it shows.
        this.messageToDisplayEnum = SetBucketTipOnGroundDetailsForm.MessageToDisplay.FirstMessage;
        this.SetFontsPensAndBrushes();
        this.ButtonSettings();
        this.LabelSettings();
        // The clone is taken before DrawText, so the saved background holds no message text and
        // later repaints do not stack text on text.
        this.ConstantBackGroundToDrawOn = (Bitmap) this.Bitmap_ZalriViaForm.Clone();
        this.DrawText();
      }
      catch (OutOfMemoryException ex)
      {
        MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
        MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
        GC.Collect();
        GC.WaitForPendingFinalizers();
        ex.ToString();
        this.AddControlsAndCreateObjects();
      }
    }

    /// <summary>
    /// Gets Back, Up and Down from the shared button helper and subscribes this form's handlers;
    /// BringToFront keeps Up and Down above other controls on the form.
    /// </summary>
    private void ButtonSettings()
    {
      this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
      this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
      this.UpButton = this.mainMenuForm.gmc.buttonMet.GetRegularUpButton(this.mainMenuForm, this);
      this.UpButton.Pressed += new EventHandler(this.UpButton_Pressed);
      this.UpButton.BringToFront();
      this.DownButton = this.mainMenuForm.gmc.buttonMet.GetRegularDownButton(this.mainMenuForm, this);
      this.DownButton.Pressed += new EventHandler(this.DownButton_Pressed);
      this.DownButton.BringToFront();
      // For PlaceBucketOnGroundAndMark, Up and Down are hidden, so that step stays on its first
      // page and DrawText draws no counter for it.
      if (this.pointInSequenceEnum != PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark)
        return;
      this.UpButton.Visible = false;
      this.DownButton.Visible = false;
    }

    /// <summary>
    /// Releases the buttons, picture box, picture, brush and saved background, removes the button
    /// handlers, then passes the form to the shared CloseAndDispose helper.
    /// </summary>
    public override void DisposeAndClose()
    {
      if (this.UpButton != null)
        this.UpButton.Dispose();
      if (this.DownButton != null)
        this.DownButton.Dispose();
      if (this.PictureBox_ZalriViaForm != null)
        this.PictureBox_ZalriViaForm.Dispose();
      if (this.BackButton != null)
        this.BackButton.Dispose();
      if (this.FirstBitmap != null)
        this.FirstBitmap.Dispose();
      if (this.TextBrush != null)
        this.TextBrush.Dispose();
      if (this.ConstantBackGroundToDrawOn != null)
        this.ConstantBackGroundToDrawOn.Dispose();
      // Removal works with a newly built delegate because delegates compare equal when they have
      // the same target and method.
      if (this.BackButton != null)
        this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
      if (this.UpButton != null)
        this.UpButton.Pressed -= new EventHandler(this.UpButton_Pressed);
      if (this.DownButton != null)
        this.DownButton.Pressed -= new EventHandler(this.DownButton_Pressed);
      if (this.UpButton != null)
        this.UpButton.Dispose();
      if (this.DownButton != null)
        this.DownButton.Dispose();
      if (this.PictureBox_ZalriViaForm != null)
        this.PictureBox_ZalriViaForm.Dispose();
      if (this.BackButton != null)
        this.BackButton.Dispose();
      if (this.FirstBitmap != null)
        this.FirstBitmap.Dispose();
      if (this.TextBrush != null)
        this.TextBrush.Dispose();
      if (this.ConstantBackGroundToDrawOn != null)
        this.ConstantBackGroundToDrawOn.Dispose();
      UseFulDisposeMethods.CloseAndDispose(this);
    }

    /// <summary>
    /// Disables this window first, then re-enables the calling form, so input returns to the caller
    /// before this window is disposed.
    /// </summary>
    private void BackButton_Pressed(object sender, EventArgs e)
    {
      this.Enabled = false;
      this.setBucketTipOnGroundDetailsForm.Enabled = true;
      this.DisposeAndClose();
    }

    /// <summary>
    /// Moves one page back and wraps around: FirstMessage goes to FourthMessage, ThirdMessage goes
    /// to SecondMessage; DrawText then repaints.
    /// </summary>
    private void UpButton_Pressed(object sender, EventArgs e)
    {
      switch (this.messageToDisplayEnum)
      {
        case SetBucketTipOnGroundDetailsForm.MessageToDisplay.FirstMessage:
          this.messageToDisplayEnum = SetBucketTipOnGroundDetailsForm.MessageToDisplay.FourthMessage;
          break;
        case SetBucketTipOnGroundDetailsForm.MessageToDisplay.SecondMessage:
          this.messageToDisplayEnum = SetBucketTipOnGroundDetailsForm.MessageToDisplay.FirstMessage;
          break;
        case SetBucketTipOnGroundDetailsForm.MessageToDisplay.ThirdMessage:
          this.messageToDisplayEnum = SetBucketTipOnGroundDetailsForm.MessageToDisplay.SecondMessage;
          break;
        case SetBucketTipOnGroundDetailsForm.MessageToDisplay.FourthMessage:
          this.messageToDisplayEnum = SetBucketTipOnGroundDetailsForm.MessageToDisplay.ThirdMessage;
          break;
      }
      this.DrawText();
    }

    /// <summary>
    /// Moves one page forward and wraps around: FourthMessage goes back to FirstMessage; e.g. two
    /// presses from the first page land on ThirdMessage.
    /// </summary>
    private void DownButton_Pressed(object sender, EventArgs e)
    {
      switch (this.messageToDisplayEnum)
      {
        case SetBucketTipOnGroundDetailsForm.MessageToDisplay.FirstMessage:
          this.messageToDisplayEnum = SetBucketTipOnGroundDetailsForm.MessageToDisplay.SecondMessage;
          break;
        case SetBucketTipOnGroundDetailsForm.MessageToDisplay.SecondMessage:
          this.messageToDisplayEnum = SetBucketTipOnGroundDetailsForm.MessageToDisplay.ThirdMessage;
          break;
        case SetBucketTipOnGroundDetailsForm.MessageToDisplay.ThirdMessage:
          this.messageToDisplayEnum = SetBucketTipOnGroundDetailsForm.MessageToDisplay.FourthMessage;
          break;
        case SetBucketTipOnGroundDetailsForm.MessageToDisplay.FourthMessage:
          this.messageToDisplayEnum = SetBucketTipOnGroundDetailsForm.MessageToDisplay.FirstMessage;
          break;
      }
      this.DrawText();
    }

    private void LabelSettings()
    {
    }

    /// <summary>
    /// Repaints the whole window: the saved background, the current page's text and counter, then
    /// the picture, and finally refreshes the picture box so the change shows.
    /// </summary>
    private void DrawText()
    {
      // Clears to green, then draws the saved background at the origin on top of it.
      this.Graphics_ZalriViaForm.Clear(Color.Green);
      this.Graphics_ZalriViaForm.DrawImage(this.ConstantBackGroundToDrawOn, 0, 0);
      // Draws the current page's message at the configured side offset, 40 pixels down; for steps
      // other than PlaceBucketOnGroundAndMark it also draws an "n/4" counter at (580, 30) in a
      // screen-scaled 16 pt font. For example, one Down press on ExtendBucketFully shows "2/4".
      switch (this.messageToDisplayEnum)
      {
        case SetBucketTipOnGroundDetailsForm.MessageToDisplay.FirstMessage:
          this.Graphics_ZalriViaForm.DrawString(this.sFirstMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f);
          if (this.pointInSequenceEnum != PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark)
          {
            this.Graphics_ZalriViaForm.DrawString("1/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30f);
            break;
          }
          break;
        case SetBucketTipOnGroundDetailsForm.MessageToDisplay.SecondMessage:
          this.Graphics_ZalriViaForm.DrawString(this.sSecondMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f);
          if (this.pointInSequenceEnum != PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark)
          {
            this.Graphics_ZalriViaForm.DrawString("2/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30f);
            break;
          }
          break;
        case SetBucketTipOnGroundDetailsForm.MessageToDisplay.ThirdMessage:
          this.Graphics_ZalriViaForm.DrawString(this.sThirdMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f);
          if (this.pointInSequenceEnum != PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark)
          {
            this.Graphics_ZalriViaForm.DrawString("3/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30f);
            break;
          }
          break;
        case SetBucketTipOnGroundDetailsForm.MessageToDisplay.FourthMessage:
          this.Graphics_ZalriViaForm.DrawString(this.sFourthMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f);
          if (this.pointInSequenceEnum != PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark)
          {
            this.Graphics_ZalriViaForm.DrawString("4/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30f);
            break;
          }
          break;
      }
      // The previous picture is disposed before the next one is loaded, so only one picture bitmap
      // is held at a time.
      if (this.FirstBitmap != null)
        this.FirstBitmap.Dispose();
      // Picks the picture by step and page: PlaceBucketOnGroundAndMark always uses the same image,
      // while the other two steps have one image per page, e.g. TakeBucketFullyIn on ThirdMessage
      // loads the 4b image.
      switch (this.pointInSequenceEnum)
      {
        case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:
          this.FirstBitmap = ImageFileRetriever.VerifyProcedure_1a_540x395();
          break;
        case PointInSequenceVerifyWizard.ExtendBucketFully:
          switch (this.messageToDisplayEnum)
          {
            case SetBucketTipOnGroundDetailsForm.MessageToDisplay.FirstMessage:
              this.FirstBitmap = ImageFileRetriever.VerifyProcedure_1d_540x395();
              break;
            case SetBucketTipOnGroundDetailsForm.MessageToDisplay.SecondMessage:
              this.FirstBitmap = ImageFileRetriever.VerifyProcedure_2a_540x395();
              break;
            case SetBucketTipOnGroundDetailsForm.MessageToDisplay.ThirdMessage:
              this.FirstBitmap = ImageFileRetriever.VerifyProcedure_2b_540x395();
              break;
            case SetBucketTipOnGroundDetailsForm.MessageToDisplay.FourthMessage:
              this.FirstBitmap = ImageFileRetriever.VerifyProcedure_2c_540x395();
              break;
          }
          break;
        case PointInSequenceVerifyWizard.TakeBucketFullyIn:
          switch (this.messageToDisplayEnum)
          {
            case SetBucketTipOnGroundDetailsForm.MessageToDisplay.FirstMessage:
              this.FirstBitmap = ImageFileRetriever.VerifyProcedure_3c_540x395();
              break;
            case SetBucketTipOnGroundDetailsForm.MessageToDisplay.SecondMessage:
              this.FirstBitmap = ImageFileRetriever.VerifyProcedure_4a_540x395();
              break;
            case SetBucketTipOnGroundDetailsForm.MessageToDisplay.ThirdMessage:
              this.FirstBitmap = ImageFileRetriever.VerifyProcedure_4b_540x395();
              break;
            case SetBucketTipOnGroundDetailsForm.MessageToDisplay.FourthMessage:
              this.FirstBitmap = ImageFileRetriever.VerifyProcedure_4c_540x395();
              break;
          }
          break;
      }
      // The shared helper draws the picture into the form's graphics; Refresh then pushes the
      // finished bitmap to the screen.
      this.mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(this.FirstBitmap, this.Graphics_ZalriViaForm);
      this.PictureBox_ZalriViaForm.Refresh();
    }

    /// <summary>
    /// Designer disposal pattern: it disposes the designer container only when called with
    /// disposing true, then defers to the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer setup: DPI-based scaling, a 638 by 455 client area, and the class name as both form
    /// name and title.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new Size(638, 455);
      this.Name = nameof (SetBucketTipOnGroundDetailsForm);
      this.Text = nameof (SetBucketTipOnGroundDetailsForm);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// The four pages a detail window can show; Up and Down step through them in a cycle.
    /// </summary>
    private enum MessageToDisplay
    {
      FirstMessage,
      SecondMessage,
      ThirdMessage,
      FourthMessage,
    }
  }
}
