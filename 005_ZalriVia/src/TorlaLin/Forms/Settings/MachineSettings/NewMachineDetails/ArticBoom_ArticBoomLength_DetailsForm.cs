/*
 * Shows a three-page help window for the articulated boom length. Each page pairs the same heading
 * with a different picture, the Up and Down buttons cycle through the pages with wraparound, and
 * Back returns to the form that opened this one. After the constructor stores the main menu form,
 * the caller and the tracking text, AddControlsAndCreateObjects builds the font, the brush and the
 * buttons, saves a copy of the form bitmap and draws page 0. Every press updates iNumberToDisplay
 * and calls DrawText, which rebuilds the whole image from the saved copy. DrawText disposes the
 * previous page picture only after the new one has been loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia;
using ZalriVia.Presentation.Components;

using TorlaLin.DrawingClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails
{
    public class ArticBoom_ArticBoomLength_DetailsForm : ZalriViaForm
    {
        /// <summary>
        /// Zero-based page index, 0 by default and kept in 0 to 2 by the button handlers.
        /// </summary>
        int iNumberToDisplay;
        int iPicturesToDisplayTotal;
        PictureBoxButton UpButton;
        PictureBoxButton DownButton;
        PictureBoxButton BackButton;
        /// <summary>
        /// Current page picture, owned by this form. DrawText replaces it and DisposeAndClose
        /// disposes it.
        /// </summary>
        Bitmap MessageBitmap;

        /// <summary>
        /// Opening form, enabled again when Back is pressed.
        /// </summary>
        ZalriViaForm CallingZalriViaForm;
        string sMessage;
        Font TextFont;
        Brush TextBrush;
        /// <summary>
        /// Snapshot of the form bitmap, painted first by every DrawText call.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;
        string sTracking;
        private System.ComponentModel.IContainer components;

        public ArticBoom_ArticBoomLength_DetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, string sTrackingIncoming)
        {
            InitializeComponent();

            // Set before SetStandardWindowSettings and AddControlsAndCreateObjects, because both
            // use mainMenuForm.gmc.
            mainMenuForm = mainMenuFormIncoming;
            sTracking = sTrackingIncoming;
            CallingZalriViaForm = zalriViaFormIncoming; //This was the form that called this form 

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        private void SetFontsPensAndBrushes()
        {
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {

                // Three pages, matching the cases 0 to 2 in DrawText's switch.
                iPicturesToDisplayTotal = 3;
                MessageBitmap = ImageFileRetriever.VerifyProcedure_1a_540x395();
                sMessage = "";

                SetFontsPensAndBrushes();

                ButtonSettings();
                LabelSettings();

                // Cloned before the first DrawText, so the snapshot carries none of the text or
                // pictures this class draws.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();

                DrawText();
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
            // The buttons come from the shared helper. Up and Down are raised in z-order after
            // creation.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            UpButton.BringToFront();

            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();
        }

        /// <summary>
        /// Disposes the controls, the page picture, the brush and the background copy, detaches the
        /// Pressed handlers, then closes the form through UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            //Dispose of objects:

            if (UpButton != null) { UpButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            if (TextBrush != null) { TextBrush.Dispose(); }
            if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }

            //Detach event handlers:

            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            // Delegates built from the same method and instance are equal, so these removals match
            // the subscriptions made in ButtonSettings.
            if (UpButton != null) UpButton.Pressed -= new EventHandler(UpButton_Pressed);
            if (DownButton != null) DownButton.Pressed -= new EventHandler(DownButton_Pressed);

            if (UpButton != null) { UpButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            if (TextBrush != null) { TextBrush.Dispose(); }

            if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The calling form gets input back before this form is torn down.
            this.Enabled = false; CallingZalriViaForm.Enabled = true;
            DisposeAndClose();
        }

        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // Wraps from the first page to the last: with 3 pages, Up at index 0 gives 2.
            if (iNumberToDisplay > 0) { iNumberToDisplay -= 1; }
            else { iNumberToDisplay = iPicturesToDisplayTotal - 1; }

            DrawText();
        }

        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Wraps from the last page to the first: with 3 pages, Down at index 2 gives 0.
            if (iNumberToDisplay >= iPicturesToDisplayTotal - 1) { iNumberToDisplay = 0; }
            else { iNumberToDisplay += 1; }

            DrawText();
        }

        private void LabelSettings()
        {

        }

        private void DrawText()
        {
            Graphics_ZalriViaForm.Clear(Color.Green);

            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            // The old picture is kept until the new one is loaded. It is disposed only if the
            // retriever returned a different object, so an instance returned twice stays usable.
            Bitmap previousBitmap = MessageBitmap;
            switch (iNumberToDisplay)
            {
                case 0:
                    MessageBitmap = ImageFileRetriever.ArticBoomLength_Illustration_347x270();
                    // The heading is the same on all three pages; only the picture differs.
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthArticBoom;
                    break;
                case 1:
                    MessageBitmap = ImageFileRetriever.BoomLengthDetails_BoomPinCenter_540x399();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthArticBoom;
                    break;
                case 2:
                    MessageBitmap = ImageFileRetriever.BoomLengthDetails_ArmPinCenter_540x399();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthArticBoom;
                    break;
            }
            if (previousBitmap != null && previousBitmap != MessageBitmap)
            {
                previousBitmap.Dispose();
            }

            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

            // One-based page counter at a fixed 580, 30 position: index 1 reads 2/3.
            Graphics_ZalriViaForm.DrawString(
                ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString(),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                580, 30);


            // The page picture is placed by the shared detail-window helper.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

            // The tracking text is offset from the form's location by the shared tracking-label
            // distances.
            Graphics_ZalriViaForm.DrawString(sTracking, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            // Refresh makes the picture box repaint with the new page.
            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, before the base form
        /// cleans up.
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
        /// Designer layout with DPI auto-scaling from 96 DPI, scrolling enabled and a 638 by 455
        /// client size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ArticBoom_ArticBoomLength_DetailsForm";
            this.Text = "ArticBoom_ArticBoomLength_DetailsForm";
            this.ResumeLayout(false);
        }
    }
}
