/*
 * Shows a three-page help window for the digging-height setting, where each page draws a text and
 * an illustration onto the form's bitmap. The up and down buttons cycle through the pages.
 * Construction stores the calling forms, applies the standard window settings and builds the
 * buttons. It then copies the form bitmap into ConstantBackGroundToDrawOn before any page text is
 * drawn. Every redraw restores that copy, draws the page's text and page counter, then loads and
 * draws the page's picture. The back button re-enables the calling height form and tears this
 * window down.
 */
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DetailWindows
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalriVia.GraphicClasses;
    using ZalriVia.GraphicClasses.NewGraphicClasses;
    using ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard;

    internal class DiggingHeightDetails : ZalriViaForm
    {
        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;
        private Bitmap FirstBitmap;
        private Font TextFont;
        private Brush TextBrush;
        /// <summary>
        /// Page currently shown; set to the first page during construction and changed only by the
        /// up and down handlers.
        /// </summary>
        private MessageToDisplay messageToDisplayEnum;
        /// <summary>
        /// Form that the back button re-enables before this window closes.
        /// </summary>
        private SetDiggingHeightForm setDiggingHeightForm;
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Copy of the form bitmap taken before any page text is drawn; DrawText paints it first so
        /// text from the previous page does not remain.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;
        private IContainer components;
        /// <summary>
        /// True once an out-of-memory retry has started.
        /// </summary>
        private bool retriedAfterOutOfMemory;

        /// <summary>
        /// Disposes the designer container only when called with disposing set, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: DPI scaling based on 96 dpi and a 638 × 455 client area; all visible
        /// content is added later by AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new Size(638, 455);
            this.Name = "DiggingHeightDetails";
            this.Text = "DiggingHeightDetails";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The references are stored before AddControlsAndCreateObjects runs, because its button
        /// creation and drawing read mainMenuForm.
        /// </summary>
        internal DiggingHeightDetails(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeIncoming, SetDiggingHeightForm setDigHeightIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.setDiggingHeightForm = setDigHeightIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// The font is a shared FontClass instance and is not disposed here; the brush is new on
        /// each call, so ReleasePartlyBuiltObjects disposes it before a retry creates another.
        /// </summary>
        private void SetFontsPensAndBrushes()
        {
            this.TextFont = FontClass.Font_Regular_30f;
            this.TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }

        /// <summary>
        /// Builds the window. If memory runs out, the partly built objects are released, a
        /// collection is forced and construction is retried once by calling this method again.
        /// The retry shows two message boxes first and re-adds the buttons and their handlers.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // This picture is disposed and loaded again by DrawText at the end of this block,
                // which picks the picture for the current page.
                this.FirstBitmap = CalriLio.PNGImageNamed.Digging_Detail_Hor_Plane_Illustration_540x400();
                this.messageToDisplayEnum = MessageToDisplay.FirstMessage;
                this.SetFontsPensAndBrushes();
                this.ButtonSettings();
                this.LabelSettings();
                // The copy is taken after the buttons are created but before DrawText puts any
                // text on the bitmap.
                this.ConstantBackGroundToDrawOn = (Bitmap) this.Bitmap_ZalriViaForm.Clone();
                this.DrawText();
            }
            catch (OutOfMemoryException exception)
            {
                // A failure during the retry is rethrown unchanged, since the flag set below is
                // not cleared anywhere in this class.
                if (this.retriedAfterOutOfMemory)
                {
                    throw;
                }
                this.retriedAfterOutOfMemory = true;
                // Releasing first means the retry creates new buttons and a new brush without the
                // old buttons still holding their handlers.
                this.ReleasePartlyBuiltObjects();
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                // Waiting for pending finalizers after the collection lets finalizers of
                // unreachable objects run before the retry allocates again.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exception.ToString();
                // The nested call either succeeds or rethrows, so the recursion is at most one
                // level deep.
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Detaches each handler before disposing its button and nulls every field, so a retried
        /// ButtonSettings starts with no leftovers and the null checks in DisposeAndClose skip
        /// these objects.
        /// </summary>
        private void ReleasePartlyBuiltObjects()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
                this.BackButton.Dispose();
                this.BackButton = null;
            }
            if (this.UpButton != null)
            {
                this.UpButton.Pressed -= new EventHandler(this.UpButton_Pressed);
                this.UpButton.Dispose();
                this.UpButton = null;
            }
            if (this.DownButton != null)
            {
                this.DownButton.Pressed -= new EventHandler(this.DownButton_Pressed);
                this.DownButton.Dispose();
                this.DownButton = null;
            }
            if (this.FirstBitmap != null)
            {
                this.FirstBitmap.Dispose();
                this.FirstBitmap = null;
            }
            if (this.TextBrush != null)
            {
                this.TextBrush.Dispose();
                this.TextBrush = null;
            }
            if (this.ConstantBackGroundToDrawOn != null)
            {
                this.ConstantBackGroundToDrawOn.Dispose();
                this.ConstantBackGroundToDrawOn = null;
            }
        }

        /// <summary>
        /// Each button comes from mainMenuForm's button helpers; the up and down buttons are
        /// brought to the front so other controls do not cover them. The handlers attached here are
        /// removed in ReleasePartlyBuiltObjects and DisposeAndClose.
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
        }

        /// <summary>
        /// Disposes the buttons, picture box, bitmaps and brush, detaches the three button
        /// handlers, and finally passes the form to CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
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
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Disabling this form first keeps its controls from taking further input while the calling
        /// form is re-enabled and this one is torn down.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            base.Enabled = false;
            this.setDiggingHeightForm.Enabled = true;
            this.DisposeAndClose();
        }

        /// <summary>
        /// Moves one page back, wrapping from the first page to the third: 1 → 3 → 2 → 1. Any other
        /// value keeps the page and still redraws.
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            switch (this.messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    this.messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                    break;

                case MessageToDisplay.SecondMessage:
                    this.messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;

                case MessageToDisplay.ThirdMessage:
                    this.messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;

                default:
                    break;
            }
            this.DrawText();
        }

        /// <summary>
        /// Moves one page forward, wrapping from the third page to the first: 1 → 2 → 3 → 1.
        /// </summary>
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            switch (this.messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    this.messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;

                case MessageToDisplay.SecondMessage:
                    this.messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                    break;

                case MessageToDisplay.ThirdMessage:
                    this.messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;

                default:
                    break;
            }
            this.DrawText();
        }

        private void LabelSettings()
        {
        }

        /// <summary>
        /// Repaints the whole page from the stored copy, so it can be called after any page change.
        /// </summary>
        private void DrawText()
        {
            // The green fill is covered by the copy drawn at the origin and shows only where that
            // copy does not reach.
            this.Graphics_ZalriViaForm.Clear(Color.Green);
            this.Graphics_ZalriViaForm.DrawImage(this.ConstantBackGroundToDrawOn, 0, 0);
            switch (this.messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    // The first and second pages show the same text; they differ only by the
                    // counter and the picture chosen below.
                    this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_ReferencePointToTargetLine, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f);
                    // Page counter "n/3" drawn near the top right at (580, 30) in the
                    // screen-adjusted 16 pt font.
                    this.Graphics_ZalriViaForm.DrawString("1/3", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30f);
                    break;

                case MessageToDisplay.SecondMessage:
                    this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_ReferencePointToTargetLine, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f);
                    this.Graphics_ZalriViaForm.DrawString("2/3", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30f);
                    break;

                case MessageToDisplay.ThirdMessage:
                    this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_MeasureFromBucketTip, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f);
                    this.Graphics_ZalriViaForm.DrawString("3/3", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30f);
                    break;

                default:
                    break;
            }
            // The picture is chosen after the text and drawn last, so it is drawn over anything it
            // overlaps. FirstBitmap is reassigned on every redraw; the previous one is disposed.
            if (this.FirstBitmap != null) { this.FirstBitmap.Dispose(); }
            switch (this.messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    this.FirstBitmap = CalriLio.PNGImageNamed.Digging_Detail_Hor_Plane_Illustration_540x400();
                    break;

                case MessageToDisplay.SecondMessage:
                    this.FirstBitmap = CalriLio.PNGImageNamed.Digging_Detail_Close_Hor_Plane_Illustration_540x400();
                    break;

                case MessageToDisplay.ThirdMessage:
                    this.FirstBitmap = CalriLio.PNGImageNamed.Digging_Detail_BucketTip_Illustration_540x400();
                    break;

                default:
                    break;
            }
            this.mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(this.FirstBitmap, this.Graphics_ZalriViaForm);
            // Refresh makes the picture box repaint now, so the new page appears without waiting
            // for another paint.
            this.PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Page order used by the up and down cycling and by the n/3 counter.
        /// </summary>
        private enum MessageToDisplay
        {
            FirstMessage,
            SecondMessage,
            ThirdMessage
        }
    }
}
