/*
 * A details window that lets the user page through two excavator pictures, each with its caption:
 * an articulated boom and a standard boom. The Up and Down buttons move a shared index with
 * wrap-around, and each move redraws the picture, caption and progress counter. Every redraw
 * starts from a background snapshot taken once during setup. Back re-enables the form that opened
 * this one and then closes this form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails
{
    class AskIfArticBoom_DetailsForm : ZalriViaForm
	{

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Index of the picture shown now, kept between 0 and iPicturesToDisplayTotal - 1 by the
        /// button handlers; it starts at 0, so the first draw shows the articulated boom.
        /// </summary>
        int iNumberToDisplay;
        int iPicturesToDisplayTotal; // total number of pictures available in this form

        PictureBoxButton UpButton;
        PictureBoxButton DownButton;
        PictureBoxButton BackButton;
        Bitmap MessageBitmap;
        /// <summary>
        /// Re-enabled by the Back handler just before this form closes, so the caller can take
        /// input again.
        /// </summary>
        ZalriViaForm CallingZalriViaForm;
        string sMessage;

        Font TextFont;
        Brush TextBrush;

        /// <summary>
        /// Copy of the form bitmap taken before any caption or picture is drawn; DrawText paints it
        /// back on each redraw so the previous caption and picture do not show through.
        /// </summary>
        Bitmap ConstantBackGroundToDrawOn;
        /// <summary>
        /// Tracking text from the caller, redrawn on every DrawText call.
        /// </summary>
        string sTracking;

        internal AskIfArticBoom_DetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, string sTrackingIncoming)
        {
            InitializeComponent();
            // mainMenuForm must be set before AddControlsAndCreateObjects, because every setup
            // helper reaches gmc, graphicParameters and allTextStrings through it.
            mainMenuForm = mainMenuFormIncoming;
            sTracking = sTrackingIncoming;
            CallingZalriViaForm = zalriViaFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AskIfArticBoom_DetailsForm";
            this.Text = "AskIfArticBoom_DetailsForm";
            this.ResumeLayout(false);
        }

        # region fonts

        private void SetFontsPensAndBrushes()
        {
            // The 22 pt regular font is scaled to the current screen by SizeAndLocationClass
            // before use.
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);

            // The brush is created once here, used by every DrawText call and disposed in
            // DisposeAndClose.
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }

        # endregion


        #region form events

        internal override void AddControlsAndCreateObjects()
        {
            // On OutOfMemoryException the handler shows two message boxes, forces a garbage
            // collection, waits for finalizers and then calls this method again, so setup repeats
            // from the start.
            try
            {
                // display initial stuff
                iPicturesToDisplayTotal = 2; // artic boom and non artic boom
                // DrawText disposes this bitmap and loads the picture for the current index, so
                // this first image is replaced on the first draw.
                MessageBitmap = CalriLio.PNGImageNamed.VerifyProcedure_1a_540x395();
                sMessage = "";
                SetFontsPensAndBrushes();
                
                ButtonSettings();
                LabelSettings();
                // The clone must come after buttons and labels are set up and before DrawText;
                // cloning after DrawText would bake the first caption into the background, and it
                // would show under the other caption.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();
                DrawText();
            }
            catch (OutOfMemoryException OutOfMemException)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                OutOfMemException.ToString();
                AddControlsAndCreateObjects();
            }
        }

        #region buttons


        void ButtonSettings()
        {
            // buttons
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            // Brought to front so the arrow buttons stay above anything else placed on the form.
            UpButton.BringToFront();
            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();
        }

        # endregion

        /// <summary>
        /// Releases the buttons, picture box, bitmaps and text brush, detaches the three Pressed
        /// handlers, and finally hands the form to UseFulDisposeMethods.CloseAndDispose.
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

            // UNLINK EVENT HANDLERS
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (UpButton != null)
            {
                UpButton.Pressed -= new EventHandler(UpButton_Pressed);
            }

            if (DownButton != null)
            {
                DownButton.Pressed -= new EventHandler(DownButton_Pressed);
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


        private void BackButton_Pressed(Object sender, System.EventArgs e)
        {
            // This form is disabled before the caller is re-enabled, so the two are not both
            // taking input while this one closes.
            this.Enabled = false;
            CallingZalriViaForm.Enabled = true;

            DisposeAndClose();
        }

        private void UpButton_Pressed(Object sender, System.EventArgs e)
        {
            // Up steps backwards and wraps: with two pictures, index 1 goes to 0 and index 0 goes
            // to 1.
            if (iNumberToDisplay > 0)
            {
                iNumberToDisplay--;
            }
            else
            {
                // go to end
                iNumberToDisplay = iPicturesToDisplayTotal - 1;
            }
            DrawText();
        }

        private void DownButton_Pressed(Object sender, System.EventArgs e)
        {
            // Down steps forwards and wraps; the >= test also sends any index past the last one
            // back to 0, so with two pictures index 1 goes to 0.
            if (iNumberToDisplay >= (iPicturesToDisplayTotal - 1))
            {
                // start over
                iNumberToDisplay = 0;
            }
            else
            {
                iNumberToDisplay++;
            }
            DrawText();
        }

		#endregion form events

		#region private methods

		private void LabelSettings()
        {
        }



        #endregion

        #region private methods

        private void DrawText()
        {
            // The green clear is painted first and the snapshot is then drawn over it from the
            // top-left corner.
            Graphics_ZalriViaForm.Clear(Color.Green);
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            // The previous picture is disposed before the one for the new index is loaded, so each
            // redraw holds only one picture bitmap.
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }

            switch (iNumberToDisplay)
            {
                case 0:
                    MessageBitmap = CalriLio.PNGImageNamed.Excavator_ArticBoom_540x400();
                    sMessage = mainMenuForm.allTextStrings.MachineWizard_ArticulatedBoom;
                    break;
                case 1:
                    MessageBitmap = CalriLio.PNGImageNamed.Excavator_NoArm_540x400();
                    sMessage = mainMenuForm.allTextStrings.MachineWizard_StandardBoom;
                    break;
            }

            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, (float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, (float)(40));


            // printed progress
            string sProgress = ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString();
            Font fProgress = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f);
            Brush bProgress = new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor);
            Graphics_ZalriViaForm.DrawString(sProgress, fProgress, bProgress, 580, 30);


            // machine picture
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

            // The tracking text is placed relative to the form's screen Location plus the
            // tracking-label offsets from graphicParameters.
            Graphics_ZalriViaForm.DrawString(sTracking, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), (new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
            // Refresh makes the picture box repaint, so the newly drawn content appears.
            PictureBox_ZalriViaForm.Refresh();
        }
        #endregion

    }

}
