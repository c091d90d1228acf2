/*
 * Shows a set of five pictures, one at a time, each with a caption; the up and down buttons step
 * through them and wrap around at both ends. The constructor stores the main form, the calling
 * form and the tracking text, applies the standard window settings, and builds the buttons and
 * drawing objects. Each step calls DrawText, which paints over the form bitmap starting from a
 * saved copy of the background. The back button re-enables the calling form and closes this one.
 */
using System;
using ZalriVia.GraphicClasses;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails
{
    class ArmLength_DetailsForm : ZalriViaForm
    {


        /// <summary>
        /// Index of the picture now shown, from 0 to iPicturesToDisplayTotal - 1. It starts at 0,
        /// so the first DrawText shows case 0.
        /// </summary>
        int iNumberToDisplay;
        /// <summary>
        /// Number of pictures to cycle through. It is set to 5 and must match the cases in
        /// DrawText's switch, which handles 0 through 4.
        /// </summary>
        int iPicturesToDisplayTotal;

        PictureBoxButton UpButton;
        PictureBoxButton DownButton;
        PictureBoxButton BackButton;

        /// <summary>
        /// Picture passed to DrawDetailWindowPicture; DrawText replaces it with the bitmap for the
        /// current index.
        /// </summary>
        Bitmap MessageBitmap;

        /// <summary>
        /// Form that opened this one; BackButton_Pressed enables it again before this form closes.
        /// </summary>
        ZalriViaForm CallingZalriViaForm;

        string sMessage;

        Font TextFont;
        Brush TextBrush;

        /// <summary>
        /// Copy of the form bitmap taken after the buttons are set up. DrawText paints it first on
        /// every redraw, so earlier captions and pictures are wiped rather than drawn over.
        /// </summary>
        Bitmap ConstantBackGroundToDrawOn;

        /// <summary>
        /// Text from the caller, drawn in the tracking-label position on every redraw.
        /// </summary>
        string sTracking;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// mainMenuForm must be assigned before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects, because both reach through it.
        /// </summary>
        internal ArmLength_DetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, string sTrackingIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            sTracking = sTrackingIncoming;

            CallingZalriViaForm = zalriViaFormIncoming;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        private void SetFontsPensAndBrushes()
        {
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
            TextBrush = new SolidBrush(NewGraphicClasses.ColorDP.ZalriViaWhite);
        }

        #region Standard methods
        /// <summary>
        /// Fonts and the brush are created before the first DrawText, which uses TextFont and
        /// TextBrush. The background is cloned before DrawText so the copy holds no text. On
        /// OutOfMemoryException the method shows the memory in use, runs a garbage collection and
        /// pending finalizers, then calls itself again from the start.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {


                iPicturesToDisplayTotal = 5;

                MessageBitmap = CalriLio.PNGImageNamed.VerifyProcedure_1a_540x395();

                sMessage = "";

                SetFontsPensAndBrushes();
                ButtonSettings();
                LabelSettings();

                // The copy must be taken before any text is drawn, or that text would reappear
                // under every later redraw.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();
                DrawText();
            }
            catch (OutOfMemoryException outOfMemoryException)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());


                GC.Collect();

                GC.WaitForPendingFinalizers();

                outOfMemoryException.ToString();

                AddControlsAndCreateObjects();

            }
        }
        #endregion


        #region Button methods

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

        internal override void DisposeAndClose()
        {

            if (UpButton != null) UpButton.Dispose();
            if (DownButton != null) DownButton.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (MessageBitmap != null) MessageBitmap.Dispose();
            if (TextBrush != null) TextBrush.Dispose();
            if (ConstantBackGroundToDrawOn != null) ConstantBackGroundToDrawOn.Dispose();



            if (BackButton != null) BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);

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

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Input goes back to the calling form before this form releases its resources and
            // closes.
            this.Enabled = false;
            CallingZalriViaForm.Enabled = true;
            DisposeAndClose();
        }

        /// <summary>
        /// Do calc one step up
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpButton_Pressed(object sender, EventArgs e)
        {

            // Stepping up from the first picture wraps to the last: with 5 pictures, index 0
            // becomes 4; any other index goes down by one.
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

        /// <summary>
        /// Do calc one step down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownButton_Pressed(object sender, EventArgs e)
        {

            // Stepping down from the last picture wraps to the first: with 5 pictures, index 4
            // becomes 0; any other index goes up by one.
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

        #endregion

        #region Label methods

        private void LabelSettings()
        {

        }
        #endregion




        /// <summary>
        /// Rebuilds the whole screen for iNumberToDisplay in this order: background, caption, page
        /// counter, picture and tracking text, then refreshes the picture box.
        /// </summary>
        void DrawText()
        {
            // The green fill shows only where the cloned background does not cover the drawing
            // surface.
            Graphics_ZalriViaForm.Clear(Color.Green);

            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);


            switch (iNumberToDisplay)
            {
                case 0:

                    // In backhoe mode the first page uses a backhoe picture; all five pages use
                    // the same Machine_LengthArm caption.
                    if (mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.OneDTwoD_BackHoe)
                    {
                        MessageBitmap = CalriLio.PNGImageNamed.Backhoe_ArmLength_481x400();
                        sMessage = mainMenuForm.allTextStrings.Machine_LengthArm;
                    }
                    else
                    {
                        MessageBitmap = CalriLio.PNGImageNamed.ArmLengthDetails_BoomArmInterconnection_540x360();
                        sMessage = mainMenuForm.allTextStrings.Machine_LengthArm;
                    }
                    break;

                case 1:

                    MessageBitmap = CalriLio.PNGImageNamed.ArmLengthDetails_BucketBolt_540x400();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthArm;

                    break;
                case 2:

                    MessageBitmap = CalriLio.PNGImageNamed.ArmLengthDetails_ArmLength_373x400();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthArm;
                    break;
                case 3:

                    MessageBitmap = CalriLio.PNGImageNamed.ArmLengthDetails_ArmPinCenter_540x399();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthArm;
                    break;

                case 4:

                    MessageBitmap = CalriLio.PNGImageNamed.ArmLengthDetails_BucketPinCenter_540x399();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthArm;
                    break;
            }

            // The caption sits at the standard tell-what-to-do distance from the side and 40
            // pixels from the top.
            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

            // The page counter is hidden in backhoe mode. Otherwise it shows a one-based position,
            // so index 2 draws "3/5" at (580, 30).
            if (mainMenuForm.gpsOrRegularModeEnum != GPS_Or_RegularMode.OneDTwoD_BackHoe)
            {
                Graphics_ZalriViaForm.DrawString((ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString()), (SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f)), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
            }

            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

            // The tracking text position is the form's Location plus the tracking-label distances
            // from the side and the top.
            Graphics_ZalriViaForm.DrawString(sTracking, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

          
            // Refreshes the picture box so it repaints with the new drawing.
            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Standard designer dispose: releases the components container when disposing, then defers
        /// to the base form.
        /// </summary>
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
            this.Name = "ArmLength_DetailsForm";
            this.Text = "ArmLength_DetailsForm";
            this.ResumeLayout(false);

        }
    }
}
