/*
 * Shows a paged detail window that steps through three bucket-tip pictures, each with its own
 * caption, one page at a time. The constructor limits the requested start page to 0–2, applies the
 * main menu's standard window settings and calls AddControlsAndCreateObjects. That method builds
 * the font, brush and buttons, copies the form's drawing bitmap as a fixed background and draws
 * the first page. Up and Down move the page index with wrap-around and call DrawText, which
 * repaints everything and refreshes the picture box. Back re-enables the calling form and then
 * disposes this one through DisposeAndClose.
 */
using ZalriVia;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Controls;

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZalriVia.Presentation.Components;
namespace TorlaLin.Forms.Digging.DetailWindows
{
    public class PartOfBucketDetailsForm : ZalriViaForm
    {
        /// <summary>
        /// iNumberToDisplay is the zero-based page now shown, kept within
        /// 0..iPicturesToDisplayTotal-1 by the Up/Down handlers; iPicturesToDisplayTotal is set to
        /// 3 in AddControlsAndCreateObjects.
        /// </summary>
        private int iNumberToDisplay, iPicturesToDisplayTotal;

        /// <summary>
        /// The Up and Down buttons
        /// </summary>
        private PictureBoxButton UpButton, DownButton;

        /// <summary>
        /// The back button
        /// </summary>
        private PictureBoxButton BackButton;

        /// <summary>
        /// The picture shown for the current message
        /// </summary>
        private Bitmap MessageBitmap;

        /// <summary>
        /// The <see cref="ZalriViaForm"/> that called this one
        /// </summary>
        private ZalriViaForm CallingZalriViaForm;

        /// <summary>
        /// The top label of the form
        /// </summary>
        private string sMessage;

        /// <summary>
        /// The font that all text should be written in
        /// </summary>
        private Font TextFont;

        /// <summary>
        /// The brush that all text should be written in
        /// </summary>
        private Brush TextBrush;

        /// <summary>
        /// This bitmap is created once and then later drawn upon. It contains the images that does not change, and works as a background
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;

        /// <summary>
        /// Variable containing the tracking name
        /// </summary>
        private string sTracking;

        public PartOfBucketDetailsForm(
            MainMenuForm mainMenuFormIncoming,
            ZalriViaForm zalriViaFormIncoming,
            string sTrackingIncoming,
            int iNumberToDisplayIncoming
            )
        {
            InitializeComponent();

            // Any start page other than 0, 1 or 2 falls back to the first page, e.g. 5 or -1 opens
            // page 0, so DrawText's switch always finds a case.
            if ((iNumberToDisplayIncoming == 0) || (iNumberToDisplayIncoming == 1) || (iNumberToDisplayIncoming == 2))
                iNumberToDisplay = iNumberToDisplayIncoming;
            else
                iNumberToDisplay = 0;

            // Must be set before the window settings and AddControlsAndCreateObjects below, since
            // both reach the shared services through mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            sTracking = sTrackingIncoming;

            // Kept so the Back handler can re-enable the form that opened this window.
            CallingZalriViaForm = zalriViaFormIncoming;
            // Runs before AddControlsAndCreateObjects, so the standard settings are already
            // applied when the buttons are created and the background is copied.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        private void SetFontsPensAndBrushes()
        {
            // The 22pt font is scaled to the current screen with AdjustToScreenSize.
            TextFont = FontClass.Font_Regular_22f.AdjustToScreenSize();
            // The brush is created here and released in DisposeAndClose.
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }


        /// <summary>
        /// Initialize local variables and add controls to the form at new locations dependent on screen size
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Three pages, indices 0, 1 and 2, match the three cases in DrawText; the counter
                // then reads "1/3" to "3/3".
                iPicturesToDisplayTotal = 3;
                // This first picture is disposed and replaced on the first DrawText call, so it is
                // never shown.
                MessageBitmap = ImageFileRetriever.VerifyProcedure_1a_540x395();
                sMessage = "";

                SetFontsPensAndBrushes();
                ButtonSettings();
                LabelSettings();
                // The copy is taken after the buttons are added, and every redraw starts from it,
                // so an earlier page's caption and picture are painted over rather than left
                // behind.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();

                DrawText();
            }
            catch (OutOfMemoryException e)
            {
                // On OutOfMemoryException it shows two message boxes, the second with
                // GC.GetTotalMemory, forces a collection, waits for finalizers and calls itself
                // again to rebuild everything from the start.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                string str = e.ToString();
                AddControlsAndCreateObjects();
            }
        }


        private void ButtonSettings()
        {
            #region Back-button
            // Buttons come from the shared button factory on mainMenuForm.gmc; each Pressed
            // handler attached here is detached again in DisposeAndClose.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            #endregion

            #region Up/Down-buttons
            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            // BringToFront keeps the Up and Down buttons above the form's other controls.
            UpButton.BringToFront();

            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();
            #endregion
        }


        /// <summary>
        /// Close form and dispose of all objects
        /// Should be done before assigning a new object to mainMenuForm.TopForm and before Close()
        /// </summary>
        public override void DisposeAndClose()
        {
            if (UpButton != null) UpButton.Dispose();
            if (DownButton != null) DownButton.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (MessageBitmap != null) MessageBitmap.Dispose();

            if (TextBrush != null) TextBrush.Dispose();
            if (ConstantBackGroundToDrawOn != null) ConstantBackGroundToDrawOn.Dispose();

            // Each handler is removed with a new delegate for the same method, which C# matches to
            // the subscription added in ButtonSettings.
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (UpButton != null) UpButton.Pressed -= new EventHandler(UpButton_Pressed);
            if (DownButton != null) DownButton.Pressed -= new EventHandler(DownButton_Pressed);

            if (UpButton != null) UpButton.Dispose();
            if (DownButton != null) DownButton.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (MessageBitmap != null) MessageBitmap.Dispose();

            if (TextBrush != null) TextBrush.Dispose();
            if (ConstantBackGroundToDrawOn != null) ConstantBackGroundToDrawOn.Dispose();

            // The form itself is closed and disposed last, after its own resources.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // This form is disabled and the caller re-enabled before closing, so input goes back
            // to the calling form.
            this.Enabled = false;
            CallingZalriViaForm.Enabled = true;
            DisposeAndClose();
        }

        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // Up moves one page back and wraps from the first page to the last, e.g. 0 goes to 2
            // with three pages.
            if (iNumberToDisplay > 0)
                iNumberToDisplay--;
            else
                iNumberToDisplay = iPicturesToDisplayTotal - 1;

            DrawText();
        }

        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Down moves one page forward and wraps from the last page to the first, e.g. 1 goes
            // to 2 and then to 0.
            if (iNumberToDisplay >= (iPicturesToDisplayTotal - 1))
                iNumberToDisplay = 0;
            else
                iNumberToDisplay++;

            DrawText();
        }


        private void LabelSettings()
        {
        }


        private void DrawText()
        {
            // Each call repaints the whole page: clear, fixed background, caption, counter,
            // picture, tracking name, then refresh.
            Graphics_ZalriViaForm.Clear(Color.Green);
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            // Each case sets both the picture and its caption. An index without a case would leave
            // the previous page's caption in place; the previous picture is disposed first.
            if (MessageBitmap != null) MessageBitmap.Dispose();
            switch (iNumberToDisplay)
            {
                case 0:
                    MessageBitmap = ImageFileRetriever.MiddleBucketTip366x474();
                    sMessage = mainMenuForm.allTextStrings.Digging_Middle;
                    break;
                case 1:
                    MessageBitmap = ImageFileRetriever.LeftBucketTip366x474();
                    sMessage = mainMenuForm.allTextStrings.Digging_Left;
                    break;
                case 2:
                    MessageBitmap = ImageFileRetriever.RightBucketTip366x474();
                    sMessage = mainMenuForm.allTextStrings.Digging_Right;
                    break;
            }

            // The caption is drawn 40 pixels from the top, with the left offset taken from the
            // shared graphic parameters.
            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

            // The counter is one-based, so index 0 with three pages reads "1/3".
            Graphics_ZalriViaForm.DrawString(
         ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString(),
         FontClass.Font_Regular_16f.AdjustToScreenSize(),
         new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
         580f,
         30f);

            // Placement and scaling of the picture are left to the shared drawing helper.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

            // The tracking name is offset by the form's own Location plus the shared label
            // distances.
            Graphics_ZalriViaForm.DrawString(
                sTracking,
                FontClass.Font_Regular_10f.AdjustToScreenSize(),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                );

            // The picture box shows the drawing bitmap only after this Refresh.
            PictureBox_ZalriViaForm.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is released here; the form's own bitmaps,
            // brush and buttons are released in DisposeAndClose.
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
            // PartOfBucketDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "PartOfBucketDetailsForm";
            this.Text = "PartOfBucketDetailsForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer container; InitializeComponent adds nothing to it, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
