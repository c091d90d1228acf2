/*
 * Shows three fixed pictures one at a time, each with a caption and a one-based "n/3" counter, all
 * drawn onto the form's bitmap. Setup builds the Back, Up and Down buttons and snapshots the form
 * bitmap as a clean background, then draws the page at the index the caller passed in. Up and Down
 * step through the pages with wrap-around and redraw through DrawText. Back re-enables the calling
 * form and closes this one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia;
using ZalriVia.GraphicClasses;
using CalriLio;

namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucketDetails
{
    /// <summary>
    /// The calling form is expected to disable itself while this form is open, since Back is what
    /// re-enables it.
    /// </summary>
    class BucketSensorPlacement_DetailsForm : ZalriViaForm
    {
        #region Fields
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Index of the page shown, normally 0 to iPicturesToDisplayTotal - 1. It starts at the
        /// caller's value, which is not range-checked.
        /// </summary>
        private int iNumberToDisplay;
        private int iPicturesToDisplayTotal;

        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;

        private Bitmap MessageBitmap;
        /// <summary>
        /// The form that opened this one; it is re-enabled on Back.
        /// </summary>
        private ZalriViaForm CallingZalriViaForm;
        private string sMessage;

        private System.Drawing.Font TextFont;
        private System.Drawing.Brush TextBrush;
        /// <summary>
        /// Copy of the form bitmap taken before any picture or text is drawn. Each DrawText starts
        /// from it, so a new page never lands on top of the last one.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;
        #endregion

        #region Windows Form Designer generated code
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BucketSensorPlacement_DetailsForm";
            this.Text = "BucketSensorPlacement_DetailsForm";
            this.ResumeLayout(false);
        }
        #endregion

        internal BucketSensorPlacement_DetailsForm(MainMenuForm mainMenuFormIncoming,
            ZalriViaForm zalriViaFormIncoming, int iNumberToDisplayIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            iNumberToDisplay = iNumberToDisplayIncoming;
            CallingZalriViaForm = zalriViaFormIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        private void SetFontsPensAndBrushes()
        {
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }

        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Three pages, matching the three cases in DrawText.
                iPicturesToDisplayTotal = 3;
                // The first bitmap is only a placeholder. DrawText replaces it, and disposes it,
                // once a valid index picks another picture.
                MessageBitmap = PNGImageNamed.VerifyProcedure_1a_540x395();
                sMessage = "";
                SetFontsPensAndBrushes();
                ButtonSettings();
                // The snapshot must be taken before DrawText writes on Graphics_ZalriViaForm, or
                // it would hold the old text.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();
                this.DrawText();
            }
            catch (OutOfMemoryException ex)
            {
                // Retries by calling this method again after a full collection; nothing created
                // before the failure is disposed first.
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
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(this.mainMenuForm, this);
            UpButton.Pressed += new EventHandler(this.UpButton_Pressed);
            UpButton.BringToFront();
            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(this.mainMenuForm, this);
            DownButton.Pressed += new EventHandler(this.DownButton_Pressed);
            DownButton.BringToFront();
        }

        internal override void DisposeAndClose()
        {
            if (UpButton != null) UpButton.Dispose();
            if (DownButton != null) DownButton.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (MessageBitmap != null) MessageBitmap.Dispose();
            if (TextBrush != null) TextBrush.Dispose();
            if (ConstantBackGroundToDrawOn != null) ConstantBackGroundToDrawOn.Dispose();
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
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Functions
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disables this form before handing control back, so no further presses reach it while
            // it closes.
            this.Enabled = false;
            this.CallingZalriViaForm.Enabled = true;
            DisposeAndClose();
        }

        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // Up steps back one page and wraps from the first page to the last: with 3 pages, 0
            // becomes 2.
            if (iNumberToDisplay > 0)
            {
                iNumberToDisplay--;
            }
            else
            {
                iNumberToDisplay = iPicturesToDisplayTotal - 1;
            }
            DrawText();
        }

        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Down steps forward and wraps, so 2 becomes 0. Any index at or beyond the last page,
            // including an out-of-range one from the caller, resets to 0.
            if (iNumberToDisplay >= iPicturesToDisplayTotal - 1)
            {
                iNumberToDisplay = 0;
            }
            else
            {
                iNumberToDisplay++;
            }
            DrawText();
        }

        private void DrawText()
        {
            // Keeps the old bitmap so it can be freed after the new one is chosen.
            Bitmap PreviousMessageBitmap = MessageBitmap;
            Graphics_ZalriViaForm.Clear(Color.Green);
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);
            // An index outside 0 to 2 matches no case, so the previous picture and caption stay
            // and the counter shows that index plus one.
            switch (iNumberToDisplay)
            {
                case 0:
                    MessageBitmap = PNGImageNamed.BucketSensor_on_CtrlArm_540x401();
                    sMessage = mainMenuForm.allTextStrings.Machine_ControlArm;
                    break;
                case 1:
                    MessageBitmap = PNGImageNamed.BucketSensorMount_InsideCtrlArm_540x401();
                    sMessage = mainMenuForm.allTextStrings.Machine_ControlArm;
                    break;
                case 2:
                    MessageBitmap = PNGImageNamed.BucketSensor_on_Bucket_540x400();
                    sMessage = mainMenuForm.allTextStrings.Sensor_Bucket;
                    break;
            }


            Graphics_ZalriViaForm.DrawString(
                sMessage,
                TextFont, TextBrush,
                (float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                40f);

            // The counter is one-based: index 1 is drawn as "2/3".
            Graphics_ZalriViaForm.DrawString(
                ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString(),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                580,
                30);


            // The old bitmap is disposed only when it was replaced, so the bitmap about to be
            // drawn is never freed.
            if (PreviousMessageBitmap != null && PreviousMessageBitmap != MessageBitmap) { PreviousMessageBitmap.Dispose(); }
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap,
                Graphics_ZalriViaForm);
            this.PictureBox_ZalriViaForm.Refresh();
        }
        #endregion
    }
}
