/*
 * Shows a two-page detail window that explains a slope, one page as a percentage and the other as
 * an angle, each page with a picture and red explanatory text. The constructor stores the main
 * menu and the previous form, applies the standard window settings and calls
 * AddControlsAndCreateObjects. That method loads both pictures once, selects the first page,
 * creates the buttons, copies the form's drawing bitmap as a fixed background and draws the page.
 * The Up and Down buttons are created but hidden, and their handlers toggle between the two pages
 * before calling DrawText. Back re-enables and activates the previous form and then disposes this
 * one.
 */
using ZalriVia;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Controls;

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace TorlaLin.Forms.Digging.DetailWindows
{
    public class SlopeDetails : ZalriViaForm
    {
        /// <summary>
        /// The two pages of the window; DrawText picks both the picture and the text from this
        /// value.
        /// </summary>
        private enum MessageToDisplay
        {
            FirstMessage = 0,
            SecondMessage = 1,
        }
        /// <summary>
        /// Current page, set to FirstMessage in AddControlsAndCreateObjects.
        /// </summary>
        private MessageToDisplay messageToDisplayEnum;

        /// <summary>
        /// The Up and Down buttons
        /// </summary>
        private PictureBoxButton UpButton, DownButton;

        /// <summary>
        /// The back button
        /// </summary>
        private PictureBoxButton BackButton;

        /// <summary>
        /// The picture that explains the slope in percent
        /// </summary>
        private Bitmap PercentBitmap;
        /// <summary>
        /// The picture that explains the slope as an angle
        /// </summary>
        private Bitmap AngleBitmap;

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

        private TorlaLin.Enums.Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// The form that opened this window; the Back handler re-enables and activates it.
        /// </summary>
        private ZalriViaForm previousFOrm;

        public SlopeDetails(
            MainMenuForm mainMenuFormIncoming, TorlaLin.Enums.Possible_Projects_OneDTwoD topLevelDiggingModeIncoming, ZalriViaForm prevIncoming
            )
        {
            InitializeComponent();

            // Must be set before the window settings and AddControlsAndCreateObjects below, since
            // both use the shared services on mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            previousFOrm = prevIncoming;
            topLevelDiggingModeEnum = topLevelDiggingModeIncoming;

            // Runs before AddControlsAndCreateObjects, so the standard settings are in place when
            // buttons are added and the background is copied.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }


        private void SetFontsPensAndBrushes()
        {
            // Unlike the counter fonts in DrawText, this 30pt font is not passed through
            // AdjustToScreenSize.
            TextFont = FontClass.Font_Regular_30f;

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
                // Both pictures are loaded once and reused on every redraw; DisposeAndClose
                // releases them.
                PercentBitmap = ImageFileRetriever.Triangle_540x395();
                AngleBitmap = ImageFileRetriever.Triangle_Wangle_540x395();
                // Every rebuild starts on the percent page.
                messageToDisplayEnum = MessageToDisplay.FirstMessage;

                SetFontsPensAndBrushes();
                ButtonSettings();
                LabelSettings();
                // The copy is taken after the buttons are added, and each redraw starts from it,
                // so the other page's text and picture are painted over.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();

                DrawText();
            }
            catch (OutOfMemoryException e)
            {
                // On OutOfMemoryException it shows two message boxes, the second with
                // GC.GetTotalMemory, forces a collection, waits for finalizers and calls itself
                // again to rebuild from the start.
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
            // Buttons come from the shared button factory; each Pressed handler attached here is
            // detached in DisposeAndClose.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            #endregion

            #region Up/Down-buttons
            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            UpButton.BringToFront();
            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();
            #endregion

            // The Up and Down buttons stay wired but are hidden, so the window opens on, and stays
            // on, the percent page.
            UpButton.Visible = false;
            DownButton.Visible = false;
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
            if (PercentBitmap != null) PercentBitmap.Dispose();
            if (AngleBitmap != null) AngleBitmap.Dispose();

            if (TextBrush != null) TextBrush.Dispose();
            if (ConstantBackGroundToDrawOn != null) ConstantBackGroundToDrawOn.Dispose();

            // Each handler is removed with a new delegate for the same method, which C# matches to
            // the earlier subscription.
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (UpButton != null) UpButton.Pressed -= new EventHandler(UpButton_Pressed);
            if (DownButton != null) DownButton.Pressed -= new EventHandler(DownButton_Pressed);

            if (UpButton != null) UpButton.Dispose();
            if (DownButton != null) DownButton.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (PercentBitmap != null) PercentBitmap.Dispose();
            if (AngleBitmap != null) AngleBitmap.Dispose();

            if (TextBrush != null) TextBrush.Dispose();
            if (ConstantBackGroundToDrawOn != null) ConstantBackGroundToDrawOn.Dispose();

            // The form itself is closed and disposed after its own resources.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disable this form, then re-enable and activate the previous form, so input and focus
            // return to it before this one closes.
            this.Enabled = false;
            previousFOrm.Enabled = true;
            previousFOrm.Activate();
            DisposeAndClose();
        }

        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // With two pages Up toggles: FirstMessage goes to SecondMessage and back.
            switch (messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;

                case MessageToDisplay.SecondMessage:
                    messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;
            }
            DrawText();
        }

        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Down toggles exactly like Up, so either button switches to the other page.
            switch (messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;

                case MessageToDisplay.SecondMessage:
                    messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;
            }
            DrawText();
        }


        private void LabelSettings()
        {
        }


        private void DrawText()
        {
            // Each call repaints the whole page: clear, fixed background, picture for the current
            // page, counter and text, then refresh.
            Graphics_ZalriViaForm.Clear(Color.Green);
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            switch (messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    // FirstMessage shows the percent picture and SecondMessage shows the angle
                    // picture, both placed by the shared drawing helper.
                    mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(PercentBitmap, Graphics_ZalriViaForm);
                    break;

                case MessageToDisplay.SecondMessage:
                    mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(AngleBitmap, Graphics_ZalriViaForm);
                    break;
            }


            switch (messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    // The counter text is a fixed literal for each page, drawn at 580, 30 with a
                    // screen-scaled 16pt font.
                    Graphics_ZalriViaForm.DrawString(
                        "1/1",
                        FontClass.Font_Regular_16f.AdjustToScreenSize(),
                         new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        580f,
                        30f);

                    // The text is drawn in red and wraps within a 400 by 400 box at 30, 85, which
                    // is scaled to the screen.
                    Graphics_ZalriViaForm.DrawString(
                        mainMenuForm.allTextStrings.Digging_TellWhatPercentIs,
                        TextFont,
                        new SolidBrush(Color.Red),
                        new RectangleF(30f, 85f, 400f, 400f).AdjustToScreenSize()
                        );
                    break;

                case MessageToDisplay.SecondMessage:

                    Graphics_ZalriViaForm.DrawString(
                        "2/2",
                        FontClass.Font_Regular_16f.AdjustToScreenSize(),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        580f,
                        30f);

                    // The angle page uses the same box and colour as the percent page, with the
                    // angle text.
                    Graphics_ZalriViaForm.DrawString(
                        mainMenuForm.allTextStrings.Digging_TellWhatAngleIs,
                        TextFont,
                        new SolidBrush(Color.Red),
                        new RectangleF(30f, 85f, 400f, 400f).AdjustToScreenSize()
                        );
                    break;
            }

            // The picture box shows the drawing bitmap only after this Refresh.
            PictureBox_ZalriViaForm.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is released here; the pictures, brush and
            // buttons are released in DisposeAndClose.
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
            // SlopeDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SlopeDetails";
            this.Text = "SlopeDetails";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer container; InitializeComponent adds nothing to it, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
