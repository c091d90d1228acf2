/*
 * Shows a paged help window for verification and troubleshooting, painting a title, a page
 * counter, an explanation text and a procedure picture over a fixed copy of the form's background.
 * The constructor stores the main menu and the calling verification window, applies standard
 * window settings, and then builds fonts, strings, buttons and a timer before the first paint. The
 * Up and Down buttons move between pages: two pages when the static bucket-sensor flag on
 * MainMenuForm is set, three otherwise. Only the sequence page enables the one-second timer, whose
 * ticks step through a cycle of pictures. The Back button stops the timer, re-enables the calling
 * window and releases the form's resources, with bDrawing shared between DrawText, the tick and
 * Back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Forms.Verification.DetailWindows
{
    /// <summary>
    /// A detail window opened from MainVerificationWindow, which stays disabled while this form is
    /// open and is re-enabled only by the Back button handler.
    /// </summary>
    public class VerifyAndTroubleShootDetailForm : ZalriViaForm
    {
        /// <summary>
        /// mainMenuForm is assigned before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects because both read it, and AddControlsAndCreateObjects
        /// already draws the first page.
        /// </summary>
        public VerifyAndTroubleShootDetailForm(MainMenuForm mainMenuFormIncoming, MainVerificationWindow mainVerificationWindowIncoming)
        {
            // Sets a 638x455 client size with DPI scaling before the standard settings and the
            // controls are applied.
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            mainVerificationWindow = mainVerificationWindowIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Pages of the window: FirstMessage shows the verify explanation, SecondMessage the
        /// troubleshoot explanation, and ThirdMessage the verify sequence with the cycling
        /// pictures.
        /// </summary>
        private enum MessageToDisplay
        {
            FirstMessage,
            SecondMessage,
            ThirdMessage
        }

        /// <summary>
        /// Index of the next picture in the sequence cycle, from 0 up to iNumberOfPictures.
        /// DrawText resets it to 0 once it reaches that count, before choosing a picture.
        /// </summary>
        private int iNumberOfDifferentPicturesToDraw;

        /// <summary>
        /// Set true at the start of DrawText and false at its end; the timer tick skips drawing
        /// while it is set, and the Back handler waits for it to clear before disposing.
        /// </summary>
        private bool bDrawing;

        private Timer windowsFormsTimer;

        private MainVerificationWindow mainVerificationWindow;

        private MessageToDisplay messageToDisplayEnum;

        private PictureBoxButton UpButton;

        private PictureBoxButton DownButton;

        private PictureBoxButton BackButton;

        /// <summary>
        /// Length of the picture cycle, matching cases 0 to 24 of the picture switch in DrawText.
        /// </summary>
        private int iNumberOfPictures = 25;

        /// <summary>
        /// Picture drawn into the detail area on every page; on the sequence page it is replaced at
        /// each draw and the previous bitmap is disposed.
        /// </summary>
        private Bitmap VerificationBitmap;

        private string sFirstMessage;

        private string sSecondMessage;

        private string sThirdMessage;

        private Font TextFont;

        private Brush TextBrush;

        /// <summary>
        /// Clean copy of the form's base bitmap. Each DrawText starts by drawing it, which wipes
        /// the text of the previous page.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;

        /// <summary>
        /// Area for the wrapped body text, starting at (15, 90) with width 500 and the screen
        /// height, scaled by AdjustToScreenSize; its X also aligns the page title.
        /// </summary>
        private RectangleF TextBodyRectangle;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// TextFont (regular 30) is used for page titles and TextBrush (white) for both titles and
        /// body text.
        /// </summary>
        private void SetFontsPensAndBrushes()
        {
            TextFont = FontClass.Font_Regular_30f;
            TextBrush = new SolidBrush(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite);
        }

        /// <summary>
        /// Order matters: fonts, first picture, text area and strings must exist before DrawText
        /// runs at the end, and the background copy is taken before any page text is drawn onto the
        /// form bitmap. The timer is created disabled, since only a move to the sequence page turns
        /// it on.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                SetFontsPensAndBrushes();
                VerificationBitmap = ImageFileRetriever.VerifyProcedure_1a_540x395();
                TextBodyRectangle = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(15f, 90f, 500f, mainMenuForm.ComputerScreenResolution.Height));

                sFirstMessage = mainMenuForm.allTextStrings.Verify_Verify;
                sSecondMessage = mainMenuForm.allTextStrings.Troubleshoot_Troubleshoot;
                sThirdMessage = mainMenuForm.allTextStrings.Verify_VerifySequence;

                messageToDisplayEnum = MessageToDisplay.FirstMessage;
                ButtonSettings();
                // Cloned before the first DrawText so the copy holds no page text.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();
                windowsFormsTimer = new Timer();
                windowsFormsTimer.Tick += windowsFormsTimer_Tick;
                // One tick per second, so one picture per second on the sequence page; a full
                // cycle of 25 pictures takes about 25 seconds.
                windowsFormsTimer.Interval = 1000;
                windowsFormsTimer.Enabled = false;
                DrawText();
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException the handler shows two message boxes, the second with the
                // managed memory total, forces a collection, waits for finalizers, and then runs
                // the whole method again from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
                return;
            }
        }

        /// <summary>
        /// Gets the standard Back, Up and Down buttons from buttonMet for this form and hooks their
        /// Pressed events; Up and Down are brought to the front so they sit above other controls.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += UpButton_Pressed;
            UpButton.BringToFront();
            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += DownButton_Pressed;
            DownButton.BringToFront();
        }

        /// <summary>
        /// Null checks let this run even when a field was never assigned. Handlers are detached
        /// from the timer and buttons before the form is handed to CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Use ZalriVia.UseFulDisposeMethods to Dispose and Close items
            if (UpButton != null)
            {
                UpButton.Dispose();
            }
            if (DownButton != null)
            {
                DownButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (VerificationBitmap != null)
            {
                VerificationBitmap.Dispose();
            }
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }
            if (ConstantBackGroundToDrawOn != null)
            {
                ConstantBackGroundToDrawOn.Dispose();
            }
            if (windowsFormsTimer != null)
            {
                // With the Tick handler removed, a later tick no longer calls DrawText on bitmaps
                // that have just been disposed.
                windowsFormsTimer.Tick -= windowsFormsTimer_Tick;
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (UpButton != null)
            {
                UpButton.Pressed -= UpButton_Pressed;
            }
            if (DownButton != null)
            {
                DownButton.Pressed -= DownButton_Pressed;
            }

            if (UpButton != null)
            {
                UpButton.Dispose();
            }
            if (DownButton != null)
            {
                DownButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (VerificationBitmap != null)
            {
                VerificationBitmap.Dispose();
            }
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }
            if (ConstantBackGroundToDrawOn != null)
            {
                ConstantBackGroundToDrawOn.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Steps run in order: disabling the form blocks further presses, disabling the timer stops
        /// new ticks, and the loop waits until any running draw clears bDrawing. Only then is the
        /// calling window re-enabled and activated, and this form's resources released.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            windowsFormsTimer.Enabled = false;
            while (bDrawing) { }
            mainVerificationWindow.Enabled = true;
            mainVerificationWindow.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// With the bucket-sensor flag set, only the first and third pages exist and Up toggles
        /// between them. Otherwise Up moves backward with wrap-around: Third to Second, Second to
        /// First, First to Third.
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
            {
                switch (messageToDisplayEnum)
                {
                    case MessageToDisplay.FirstMessage:
                        messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                        // Entering the sequence page only starts the timer, so the screen keeps
                        // the previous page until the first tick about one second later draws the
                        // sequence page.
                        windowsFormsTimer.Enabled = true;
                        break;
                    case MessageToDisplay.ThirdMessage:
                        messageToDisplayEnum = MessageToDisplay.FirstMessage;
                        // Leaving the sequence page stops the timer and redraws at once. The
                        // picture index is not reset, so a later return resumes the cycle where it
                        // stopped.
                        windowsFormsTimer.Enabled = false;
                        DrawText();
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (messageToDisplayEnum)
                {
                    case MessageToDisplay.FirstMessage:
                        messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                        windowsFormsTimer.Enabled = true;
                        break;
                    case MessageToDisplay.SecondMessage:
                        messageToDisplayEnum = MessageToDisplay.FirstMessage;
                        windowsFormsTimer.Enabled = false;
                        DrawText();
                        break;
                    case MessageToDisplay.ThirdMessage:
                        messageToDisplayEnum = MessageToDisplay.SecondMessage;
                        windowsFormsTimer.Enabled = false;
                        DrawText();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Down mirrors Up: with the flag set it toggles between the first and third pages.
        /// Otherwise it moves forward with wrap-around: First to Second, Second to Third, Third to
        /// First.
        /// </summary>
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
            {
                switch (messageToDisplayEnum)
                {
                    case MessageToDisplay.FirstMessage:
                        messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                        windowsFormsTimer.Enabled = true;
                        break;
                    case MessageToDisplay.ThirdMessage:
                        messageToDisplayEnum = MessageToDisplay.FirstMessage;
                        windowsFormsTimer.Enabled = false;
                        DrawText();
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (messageToDisplayEnum)
                {
                    case MessageToDisplay.FirstMessage:
                        messageToDisplayEnum = MessageToDisplay.SecondMessage;
                        windowsFormsTimer.Enabled = false;
                        DrawText();
                        break;
                    case MessageToDisplay.SecondMessage:
                        messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                        windowsFormsTimer.Enabled = true;
                        break;
                    case MessageToDisplay.ThirdMessage:
                        messageToDisplayEnum = MessageToDisplay.FirstMessage;
                        windowsFormsTimer.Enabled = false;
                        DrawText();
                        break;
                    default:
                        break;
                }
            }
        }

        private void LabelSettings()
        {
        }

        /// <summary>
        /// Repaints the whole window into Graphics_ZalriViaForm. It draws the background copy, the
        /// machine mode string and the current page's title, counter and body text. On the sequence
        /// page it also loads the next picture, then draws VerificationBitmap into the detail area
        /// and refreshes the picture box.
        /// </summary>
        private void DrawText()
        {
            bDrawing = true;
            Graphics_ZalriViaForm.Clear(Color.Green);
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            // The mode string is placed at the form's Location plus the tracking-label offsets
            // from graphicParameters, using a scaled regular 10 font.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            switch (messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    Graphics_ZalriViaForm.DrawString(sFirstMessage, TextFont, TextBrush, TextBodyRectangle.X, 40);
                    // The counter reads "1/2" when the flag leaves two pages and "1/3" otherwise;
                    // the sequence page likewise shows "2/2" or "3/3", while the troubleshoot
                    // page, reachable only without the flag, always shows "2/3".
                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                    {
                        Graphics_ZalriViaForm.DrawString("1/2",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            580,
                            30);
                    }
                    else
                    {
                        Graphics_ZalriViaForm.DrawString("1/3",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            580,
                            30);
                    }


                    // The body text is wrapped inside TextBodyRectangle, below the title drawn at
                    // y = 40.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Verify_ExplainVerify, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), TextBrush, TextBodyRectangle);
                    break;
                case MessageToDisplay.SecondMessage:
                    Graphics_ZalriViaForm.DrawString(sSecondMessage, TextFont, TextBrush, TextBodyRectangle.X, 40);
                    Graphics_ZalriViaForm.DrawString("2/3",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        580,
                        30);

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Verify_ExplainTroubleShoot, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), TextBrush, TextBodyRectangle);
                    break;
                case MessageToDisplay.ThirdMessage:
                    Graphics_ZalriViaForm.DrawString(sThirdMessage, TextFont, TextBrush, TextBodyRectangle.X, 40);
                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                    {
                        Graphics_ZalriViaForm.DrawString("2/2",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            580,
                            30);
                    }
                    else
                    {
                        Graphics_ZalriViaForm.DrawString("3/3",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            580,
                            30);
                    }


                    // Wrap-around of the cycle: after case 24 raises the index to 25, the next
                    // draw resets it to 0 and shows the first picture (1a) again.
                    if (iNumberOfDifferentPicturesToDraw >= iNumberOfPictures)
                    {
                        iNumberOfDifferentPicturesToDraw = 0;
                    }
                    // The old bitmap is kept so it can be disposed after the new one is loaded. It
                    // is not disposed when the retriever returned the same object, since that
                    // object is still being drawn.
                    Bitmap previousVerificationBitmap = VerificationBitmap;
                    // Each case loads one picture and advances the index by one, so each draw on
                    // the sequence page shows the next step; for example index 5 loads picture 2a
                    // and leaves the index at 6.
                    switch (iNumberOfDifferentPicturesToDraw)
                    {
                        case 0:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_1a_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 1:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_1b_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 2:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_1c_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 3:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_1d_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 4:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_1d_MeasuringHeight_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 5:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_2a_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 6:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_2b_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 7:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_2c_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 8:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_3a_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 9:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_3b_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 10:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_3c_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 11:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_3c_MeasuringHeight_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 12:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_4a_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 13:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_4b_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 14:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_4c_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 15:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_5a_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 16:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_5b_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 17:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_5c_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 18:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_5d_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 19:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_5e_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 20:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_5f_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        // Cases 21 to 24 load the same picture, so that image stays on screen for
                        // four consecutive ticks before the cycle restarts.
                        case 21:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_5f_MeasuringHeight_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 22:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_5f_MeasuringHeight_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 23:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_5f_MeasuringHeight_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        case 24:
                            VerificationBitmap = ImageFileRetriever.VerifyProcedure_5f_MeasuringHeight_540x395();
                            iNumberOfDifferentPicturesToDraw++;
                            break;
                        default:
                            break;
                    }
                    if (previousVerificationBitmap != null && previousVerificationBitmap != VerificationBitmap)
                    {
                        previousVerificationBitmap.Dispose();
                    }
                    break;
                default:
                    break;
            }

            // Runs on every page, so the first and second pages show whatever picture was loaded
            // last: the initial 1a picture, or the last sequence picture shown.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(VerificationBitmap, Graphics_ZalriViaForm);
            // Makes the picture box repaint from the bitmap just drawn, and bDrawing is cleared
            // only after that.
            PictureBox_ZalriViaForm.Refresh();
            bDrawing = false;
        }

        /// <summary>
        /// Skips the tick when a draw is still running. Each completed draw on the sequence page
        /// advances the picture index, so the ticks drive the animation.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            if (!bDrawing)
            {
                bDrawing = true;
                DrawText();
            }
        }

        /// <summary>
        /// Disposes the container of designer-created components when disposing is true, then
        /// defers to the base form's Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: 96 DPI scaling, auto-scroll and a 638x455 client area, with layout
        /// suspended while the properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "VerifyAndTroubleShootDetailForm";
            this.Text = "VerifyAndTroubleShootDetailForm";
            this.ResumeLayout(false);
        }
    }
}
