/*
 * Shows two pictures that explain the bucket length from the tilt axis to the bucket tip, with a
 * caption and a page counter. The up and down buttons step through the pages with wrap-around.
 * Each step redraws the form bitmap from a background snapshot that is taken once, after the
 * buttons are set up. The back button re-enables the calling form and closes this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucketDetails
{
    class LengthTiltBucketTip_DetailsForm : ZalriViaForm
    {
        /// <summary>
        /// This is the zero-based page index, starting at 0 and kept within 0 to
        /// iPicturesToDisplayTotal - 1 by the up and down handlers.
        /// </summary>
        int iNumberToDisplay;
        int iPicturesToDisplayTotal;

        PictureBoxButton UpButton;
        PictureBoxButton DownButton;
        PictureBoxButton BackButton;

        Bitmap MessageBitmap;
        /// <summary>
        /// Back sets this form's Enabled to true again before this window closes.
        /// </summary>
        ZalriViaForm CallingZalriViaForm;

        string sMessage;
        Font TextFont;
        Brush TextBrush;
        Bitmap ConstantBackGroundToDrawOn;

        IContainer components;

        /// <summary>
        /// InitializeComponent sets the size and scaling; mainMenuForm must be assigned before
        /// SetStandardWindowSettings and AddControlsAndCreateObjects, which both use it.
        /// </summary>
        internal LengthTiltBucketTip_DetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            CallingZalriViaForm = zalriViaFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        private void SetFontsPensAndBrushes()
        {
            // The font is scaled to the screen size. The brush is created here and disposed in
            // DisposeAndClose.
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }
        
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Both page handlers wrap around this count.
                iPicturesToDisplayTotal = 2;
                // The first DrawText call (page 0) disposes this bitmap and loads the page 0
                // picture in its place.
                MessageBitmap = CalriLio.PNGImageNamed.LengthBu_TiltAxis_BucketBoltCenterAxis_496x400();
                sMessage = "";
                SetFontsPensAndBrushes();
                ButtonSettings();
                LabelSettings();
                // The snapshot is taken after the buttons exist and before any text is drawn. Each
                // redraw starts from this copy, so the caption and counter of the previous page do
                // not pile up.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();
                DrawText();

            }
            catch (OutOfMemoryException OOM_Exception)
            {
                // This forces a collection, waits for finalizers and runs the setup again by
                // calling itself.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                OOM_Exception.ToString();
                AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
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
        /// This disposes the buttons, bitmaps, brush and picture box, detaches the button handlers
        /// and closes the form through UseFulDisposeMethods.
        /// </summary>
        internal override void DisposeAndClose()
        {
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

            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }

            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

            if (ConstantBackGroundToDrawOn != null)
            {
                ConstantBackGroundToDrawOn.Dispose();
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

            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }

            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

            if (ConstantBackGroundToDrawOn != null)
            {
                ConstantBackGroundToDrawOn.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // This form is disabled before the caller is enabled, so that it takes no more presses
            // while closing.
            Enabled = false;
            CallingZalriViaForm.Enabled = true;
            DisposeAndClose();

        }

        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // Example with 2 pages: page 1 goes to 0, and page 0 wraps to 1.
            if (iNumberToDisplay > 0)
            {
                iNumberToDisplay = iNumberToDisplay - 1;
            }
            else
            {
                iNumberToDisplay = iPicturesToDisplayTotal - 1;
            }
            DrawText();
        }

        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Example with 2 pages: page 0 goes to 1, and page 1 (the last) wraps to 0.
            if (iNumberToDisplay < (iPicturesToDisplayTotal - 1))
            {
                iNumberToDisplay = iNumberToDisplay + 1;
            }
            else
            {
                iNumberToDisplay = 0;
            }
            DrawText();
        }




        private void LabelSettings()
        {
        }





        private void DrawText()
        {

            // The green shows only where the snapshot has transparent pixels, because the snapshot
            // is drawn over it straight away.
            Graphics_ZalriViaForm.Clear(Color.Green);

            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);


            // Each case disposes the current picture before loading the next, so only one page
            // bitmap is held at a time. Both pages use the same caption text.
            switch (iNumberToDisplay)
            {
                case 0:
                    if (MessageBitmap != null) { MessageBitmap.Dispose(); }
                    MessageBitmap = CalriLio.PNGImageNamed.Length_TiltAxis_BucketTip_Profile_Pluss_384x400();
                    sMessage = mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketTipWLength;
                    break;
                case 1:
                    if (MessageBitmap != null) { MessageBitmap.Dispose(); }
                    MessageBitmap = CalriLio.PNGImageNamed.Length_TiltAxis_BucketTip_Perspective_Pluss_437x400();
                    sMessage = mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketTipWLength;
                    break;
            }

            // The caption sits 40 pixels down, at a side offset taken from graphicParameters.
            Graphics_ZalriViaForm.DrawString(sMessage,
            TextFont,
            TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
          40f);

            // The counter is one-based: index 0 with 2 pages shows "1/2".
            Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString(),
SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30f);


            // The page picture is drawn after the text, into the standard detail-window area set
            // by DrawDetailWindowPicture.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

            // Refresh repaints the picture box at once, so the new page appears as soon as a
            // button is pressed.
            PictureBox_ZalriViaForm.Refresh();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "LengthTiltBucketTip_DetailsForm";
            this.Text = "LengthTiltBucketTip_DetailsForm";
            this.ResumeLayout(false);
        }

    }

}
