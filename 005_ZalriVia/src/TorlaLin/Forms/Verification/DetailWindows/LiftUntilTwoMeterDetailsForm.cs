/*
 * Shows a detail window for one point of the verify wizard: a text and a picture for each of five
 * steps, with a "n/5" counter, paged with Up and Down buttons and closed with Back. The
 * constructor stores the main menu form, the calling form and the wizard point, then calls
 * AddControlsAndCreateObjects, which fills the five texts for that point, creates the buttons,
 * snapshots the form bitmap and calls DrawText. Every redraw in DrawText starts from that
 * snapshot, so the snapshot must exist before the first DrawText call. The current step lives in
 * messageToDisplayEnum, which the button handlers move and DrawText reads to choose the text, the
 * counter and the picture. Back re-enables the calling form and tears this window down through
 * DisposeAndClose.
 */
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
namespace TorlaLin.Forms.Verification.DetailWindows
{
    using System;
    using System.Windows.Forms;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using TorlaLin.Forms.MainMenu;
    using ZalriVia;
    using System.ComponentModel;
    using System.Drawing;
    using ZalriVia.Presentation.Components;

    public class LiftUntilTwoMeterDetailsForm : ZalriViaForm
    {
        #region Private
        #region Fields and properties...

        /// <summary>
        /// The five steps the window pages through; Up and Down move through them in a ring, and
        /// DrawText maps each to a text, a counter string and a picture.
        /// </summary>
        private enum MessageToDisplay
        {
            FirstMessage,
            SecondMessage,
            ThirdMessage,
            FourthMessage,
            FifthMessage
        };

        /// <summary>
        /// Form that opened this window; BackButton_Pressed sets its Enabled back to true before
        /// this window is disposed.
        /// </summary>
        private ZalriViaForm liftUntilTwoMetersForm;
        /// <summary>
        /// Current step, set to FirstMessage in AddControlsAndCreateObjects and changed only by the
        /// Up and Down handlers.
        /// </summary>
        private MessageToDisplay messageToDisplayEnum;
        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;

        /// <summary>
        /// Picture for the current step; DrawText disposes it and loads a new one on every redraw,
        /// and DisposeAndClose releases the last one.
        /// </summary>
        private System.Drawing.Bitmap FirstBitmap;

        /// <summary>
        /// Step texts filled by AddControlsAndCreateObjects; in every wizard point handled there,
        /// the first four hold the same text and the fifth holds the measure text.
        /// </summary>
        private string sFirstMessage;
        private string sSecondMessage;
        private string sThirdMessage;
        private string sFourthMessage;
        private string sFifthMessage;

        private System.Drawing.Font TextFont;
        private System.Drawing.Brush TextBrush;

        /// <summary>
        /// Copy of the form bitmap taken once after the buttons are set up; DrawText paints it
        /// first so each step is drawn on an unchanged background rather than over the previous
        /// step.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;
        /// <summary>
        /// Wizard point this window describes; it chooses both the texts in
        /// AddControlsAndCreateObjects and the picture set in DrawText.
        /// </summary>
        private PointInSequenceVerifyWizard pointInSequenceEnum;

        private System.ComponentModel.IContainer components;
        #endregion
        #endregion

        #region Public
        #region Constructors and destructors...
        /// <summary>
        /// Creates the window for one wizard point; mainMenuFormIncoming supplies texts, graphic
        /// parameters and helper methods, and liftUntilTwoMetersFormIncoming is the form handed
        /// back control on Back.
        /// </summary>
        public LiftUntilTwoMeterDetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm liftUntilTwoMetersFormIncoming, PointInSequenceVerifyWizard pointInSequenceIncoming)
        {
            // Designer setup runs first so the window settings applied two lines later act on an
            // initialised form.
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.liftUntilTwoMetersForm = liftUntilTwoMetersFormIncoming;
            this.pointInSequenceEnum = pointInSequenceIncoming;
            // Standard window settings are applied before AddControlsAndCreateObjects, so the form
            // bitmap it clones already reflects them.
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Sets the font pens and brushes, that are to be used
        /// </summary>
        private void SetFontsPensAndBrushes()
        {
            // The font is a shared instance from FontClass, while the brush is created here and is
            // therefore disposed in DisposeAndClose.
            this.TextFont = FontClass.Font_Regular_30f;
            this.TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }

        /// <summary>
        ///    Creates the controls and objects, retrying after a garbage collection when memory runs out
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // Everything from text selection to the first DrawText runs inside one try block, so
            // an OutOfMemoryException at any stage leads to the whole method being run again after
            // a garbage collection.
            try
            {
                switch (this.pointInSequenceEnum)
                {
                    case PointInSequenceVerifyWizard.LiftBucketTwoMeters:
                        // Builds the lift text by appending a whole-number height and the
                        // lowercased unit name; for example, if Return_Right_MeasUnit(2.0f)
                        // returned 2.0, Math.Round(…, 0) gives 2 and the text ends in "2 "
                        // followed by the unit name in lower case.
                        string CommonDetailWindowMessage =
                            this.mainMenuForm.allTextStrings.Verify_RaiseBucketApp2mDetailWindowFirstPart
                            + Math.Round(this.mainMenuForm.ex.Return_Right_MeasUnit(2.0f), 0).ToString()
                            + " " 
                            + this.mainMenuForm.allTextStrings.Navigation_MeasuringUnit.ToLower();

                        // The picture loaded here matches the one DrawText loads for FirstMessage
                        // at this wizard point; DrawText disposes it before loading its own.
                        this.FirstBitmap = ImageFileRetriever.VerifyProcedure_1a_540x395();
                        this.sFirstMessage = CommonDetailWindowMessage;
                        this.sSecondMessage = CommonDetailWindowMessage;
                        this.sThirdMessage = CommonDetailWindowMessage;
                        this.sFourthMessage = CommonDetailWindowMessage;
                        // The last step of every wizard point shows the measure text instead of
                        // the point's instruction text.
                        this.sFifthMessage = this.mainMenuForm.allTextStrings.Digging_Measure;
                        break;

                    // Extended-bucket point: the instruction text is shared by steps one to four,
                    // and its pictures in DrawText come from the 2c and 3a–3c set.
                    case PointInSequenceVerifyWizard.MoveExtendedBucketTilTwoMeters:
                        this.FirstBitmap = ImageFileRetriever.VerifyProcedure_2c_540x395();
                        this.sFirstMessage = this.mainMenuForm.allTextStrings.Verify_BackInCylinderDetailWindow;
                        this.sSecondMessage = this.mainMenuForm.allTextStrings.Verify_BackInCylinderDetailWindow;
                        this.sThirdMessage = this.mainMenuForm.allTextStrings.Verify_BackInCylinderDetailWindow;
                        this.sFourthMessage = this.mainMenuForm.allTextStrings.Verify_BackInCylinderDetailWindow;
                        this.sFifthMessage = this.mainMenuForm.allTextStrings.Digging_Measure;
                        break;

                    // In-taken-bucket point: same text layout as the extended case, with pictures
                    // from the 4c and 5a–5f set in DrawText.
                    case PointInSequenceVerifyWizard.MoveInTakenBucketTilTwoMeters:
                        this.FirstBitmap = ImageFileRetriever.VerifyProcedure_4c_540x395();
                        this.sFirstMessage = this.mainMenuForm.allTextStrings.Verify_BackInCylinderDetailWindow;
                        this.sSecondMessage = this.mainMenuForm.allTextStrings.Verify_BackInCylinderDetailWindow;
                        this.sThirdMessage = this.mainMenuForm.allTextStrings.Verify_BackInCylinderDetailWindow;
                        this.sFourthMessage = this.mainMenuForm.allTextStrings.Verify_BackInCylinderDetailWindow;
                        this.sFifthMessage = this.mainMenuForm.allTextStrings.Digging_Measure;
                        break;
                }

                // Starting at FirstMessage makes the first redraw show "1/5" with the first text
                // and picture.
                this.messageToDisplayEnum = MessageToDisplay.FirstMessage;

                this.SetFontsPensAndBrushes();
                this.ButtonSettings();
                this.LabelSettings();
                // The snapshot is taken after the buttons are created and before any text is
                // drawn, so it holds no step text and every later redraw can start clean from it.
                this.ConstantBackGroundToDrawOn = (Bitmap)this.Bitmap_ZalriViaForm.Clone();
                // Initial paint of step one; later repaints come from the Up and Down handlers.
                this.DrawText();
            }
            catch (OutOfMemoryException ex)
            {
                // Try to collect garbage
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // Reports the managed heap size as counted before the collection below, so the
                // message shows memory in use at the time of the failure.
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                // Collects, then waits for finalizers so objects released by finalization are gone
                // before the method is tried again.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                ex.ToString();

                // Desperate attempt to restart AddControlsAndCreateObjects
                this.AddControlsAndCreateObjects();
            }

        } // End of AddControlsAndCreateObjects

        /// <summary>
        /// Settings of all buttons, location, gowcolor, linward size, down buttons and so on.
        /// </summary>
        private void ButtonSettings()
        {
            // Back, Up and Down buttons come from the shared button helper, which is given both
            // the main menu form and this window; each gets its Pressed handler attached here and
            // detached in DisposeAndClose.
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            this.UpButton = this.mainMenuForm.gmc.buttonMet.GetRegularUpButton(this.mainMenuForm, this);
            this.UpButton.Pressed += new EventHandler(UpButton_Pressed);
            // Up and Down are brought to the front so they stay above the picture box the window
            // draws into.
            this.UpButton.BringToFront();

            this.DownButton = this.mainMenuForm.gmc.buttonMet.GetRegularDownButton(this.mainMenuForm, this);
            this.DownButton.Pressed += new EventHandler(DownButton_Pressed);
            this.DownButton.BringToFront();
        } // End of ButtonSettings

        /// <summary>
        /// Disposes the buttons, the picture box, the current picture, the text brush and the
        /// background snapshot, detaches the three Pressed handlers, runs the same disposals again,
        /// and finally hands the form to UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.UpButton != null)
            {
                this.UpButton.Dispose();
            }
            if (this.DownButton != null)
            {
                this.DownButton.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.FirstBitmap != null)
            {
                this.FirstBitmap.Dispose();
            }
            if (this.TextBrush != null)
            {
                this.TextBrush.Dispose();
            }
            if (this.ConstantBackGroundToDrawOn != null)
            {
                this.ConstantBackGroundToDrawOn.Dispose();
            }

            // Removing with a new EventHandler works because delegates built from the same target
            // and method compare equal, so the handler added in ButtonSettings is the one removed.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.UpButton != null)
            {
                this.UpButton.Pressed -= new EventHandler(this.UpButton_Pressed);
            }
            if (this.DownButton != null)
            {
                this.DownButton.Pressed -= new EventHandler(this.DownButton_Pressed);
            }

            if (this.UpButton != null)
            {
                this.UpButton.Dispose();
            }
            if (this.DownButton != null)
            {
                this.DownButton.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.FirstBitmap != null)
            {
                this.FirstBitmap.Dispose();
            }
            if (this.TextBrush != null)
            {
                this.TextBrush.Dispose();
            }
            if (this.ConstantBackGroundToDrawOn != null)
            {
                this.ConstantBackGroundToDrawOn.Dispose();
            }

            // Closing and final disposal of the form is left to the shared helper, called only
            // after this window's own resources are released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Disables this window first so no further presses reach it, gives input back to the
        /// calling form, then tears this window down.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.liftUntilTwoMetersForm.Enabled = true;
            this.DisposeAndClose();
        }

        /// <summary>
        /// Show the previous detail window.
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // Moves one step back in the ring; from FirstMessage it wraps to FifthMessage, so
            // pressing Up on "1/5" shows "5/5".
            switch (this.messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    this.messageToDisplayEnum = MessageToDisplay.FifthMessage;
                    break;

                case MessageToDisplay.SecondMessage:
                    this.messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;

                case MessageToDisplay.ThirdMessage:
                    this.messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;

                case MessageToDisplay.FourthMessage:
                    this.messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                    break;

                case MessageToDisplay.FifthMessage:
                    this.messageToDisplayEnum = MessageToDisplay.FourthMessage;
                    break;
            }

            // Redraw is needed after every press because the step is only painted by DrawText.
            this.DrawText();
        }

        /// <summary>
        /// Show the next detail window.
        /// </summary>
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Moves one step forward in the ring; for example FourthMessage goes to FifthMessage,
            // and a further press wraps back to FirstMessage.
            switch (this.messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    this.messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;

                case MessageToDisplay.SecondMessage:
                    this.messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                    break;

                case MessageToDisplay.ThirdMessage:
                    this.messageToDisplayEnum = MessageToDisplay.FourthMessage;
                    break;

                case MessageToDisplay.FourthMessage:
                    this.messageToDisplayEnum = MessageToDisplay.FifthMessage;
                    break;

                case MessageToDisplay.FifthMessage:
                    this.messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;
            }

            this.DrawText();
        }

        /// <summary>
        /// Label settings.
        /// </summary>
        private void LabelSettings()
        {

        } // End of LabelSettings

        /// <summary>
        /// Draw text on graphics pictures
        /// </summary>
        private void DrawText()
        {
            this.Graphics_ZalriViaForm.Clear(System.Drawing.Color.Green);
            // Painting the snapshot over the cleared surface covers the text and picture of the
            // previous step.
            this.Graphics_ZalriViaForm.DrawImage(this.ConstantBackGroundToDrawOn, 0, 0);

            switch (this.messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    this.Graphics_ZalriViaForm.DrawString(
                        this.sFirstMessage,
                        this.TextFont,
                        this.TextBrush,
                        this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                        40.0f);
                    // Counter text uses a 16 pt font scaled to the screen and the tracking-label
                    // colour from the graphic parameters; each step case differs only in the text
                    // it draws and the counter string.
                    this.Graphics_ZalriViaForm.DrawString(
                        "1/5",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        580f,
                        30f);
                    break;

                case MessageToDisplay.SecondMessage:
                    this.Graphics_ZalriViaForm.DrawString(this.sSecondMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40.0f);
                    this.Graphics_ZalriViaForm.DrawString(
                        "2/5",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        580f,
                        30f);
                    break;

                case MessageToDisplay.ThirdMessage:
                    this.Graphics_ZalriViaForm.DrawString(this.sThirdMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40.0f);
                    this.Graphics_ZalriViaForm.DrawString(
                        "3/5",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        580f,
                        30f);
                    break;

                case MessageToDisplay.FourthMessage:
                    this.Graphics_ZalriViaForm.DrawString(this.sFourthMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40.0f);
                    this.Graphics_ZalriViaForm.DrawString(
                        "4/5",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        580f,
                        30f);
                    break;

                case MessageToDisplay.FifthMessage:
                    this.Graphics_ZalriViaForm.DrawString(this.sFifthMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40.0f);
                    this.Graphics_ZalriViaForm.DrawString(
                        "5/5",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        580f,
                        30f);
                    break;
            }

            // The previous picture is disposed before a new one is loaded, so only one step
            // picture is held at a time.
            if (this.FirstBitmap != null)
            {
                this.FirstBitmap.Dispose();
            }
            // Picture table: the outer switch picks the wizard point's picture set and the inner
            // switch picks the step, with the fifth step using the set's MeasuringHeight picture.
            switch (this.pointInSequenceEnum)
            {
                // Lift point steps one to five use pictures 1a, 1b, 1c, 1d and the
                // measuring-height version of 1d.
                case PointInSequenceVerifyWizard.LiftBucketTwoMeters:
                    switch (this.messageToDisplayEnum)
                    {
                        case MessageToDisplay.FirstMessage:
                            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_1a_540x395();
                            break;

                        case MessageToDisplay.SecondMessage:
                            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_1b_540x395();
                            break;

                        case MessageToDisplay.ThirdMessage:
                            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_1c_540x395();
                            break;

                        case MessageToDisplay.FourthMessage:
                            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_1d_540x395();
                            break;

                        case MessageToDisplay.FifthMessage:
                            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_1d_MeasuringHeight_540x395();
                            break;
                    }
                    break;

                // Extended-bucket steps use 2c, 3a, 3b, 3c and the measuring-height version of 3c.
                case PointInSequenceVerifyWizard.MoveExtendedBucketTilTwoMeters:
                    switch (this.messageToDisplayEnum)
                    {
                        case MessageToDisplay.FirstMessage:
                            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_2c_540x395();
                            break;

                        case MessageToDisplay.SecondMessage:
                            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_3a_540x395();
                            break;

                        case MessageToDisplay.ThirdMessage:
                            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_3b_540x395();
                            break;

                        case MessageToDisplay.FourthMessage:
                            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_3c_540x395();
                            break;

                        case MessageToDisplay.FifthMessage:
                            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_3c_MeasuringHeight_540x395();
                            break;
                    }
                    break;

                // In-taken-bucket steps use 4c, 5a, 5d, 5f and the measuring-height version of 5f.
                case PointInSequenceVerifyWizard.MoveInTakenBucketTilTwoMeters:
                    switch (this.messageToDisplayEnum)
                    {
                        case MessageToDisplay.FirstMessage:
                            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_4c_540x395();
                            break;

                        case MessageToDisplay.SecondMessage:
                            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_5a_540x395();
                            break;

                        case MessageToDisplay.ThirdMessage:
                            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_5d_540x395();
                            break;

                        case MessageToDisplay.FourthMessage:
                            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_5f_540x395();
                            break;

                        case MessageToDisplay.FifthMessage:
                            this.FirstBitmap = ImageFileRetriever.VerifyProcedure_5f_MeasuringHeight_540x395();
                            break;
                    }
                    break;
            }

            // The picture is drawn last so it lies on top of the background, and Refresh makes the
            // picture box show the updated drawing immediately.
            this.mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(this.FirstBitmap, this.Graphics_ZalriViaForm);
            this.PictureBox_ZalriViaForm.Refresh();
        }   // End of DrawText
        #endregion
        #endregion

        #region Disposal related stuff
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; buttons, bitmaps and the brush are
            // released in DisposeAndClose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LiftUntilTwoMeterDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "LiftUntilTwoMeterDetailsForm";
            this.Text = "LiftUntilTwoMeterDetailsForm";
            this.ResumeLayout(false);

        }
    }
}
