/*
 * Shows a scrollable help window for a bucket front-length, digging-length or blade-height
 * setting: one picture with a caption, and up and down buttons that step through two or three
 * pictures chosen by the machine mode. The constructor stores the main menu and the calling form,
 * applies the standard window settings and runs AddControlsAndCreateObjects. That method sets the
 * font and brush, creates the buttons, and then copies the form bitmap as a fixed background.
 * Every redraw in DrawText clears the form graphics, repaints that copy, and then draws the
 * caption, a page counter and the current picture. The back button re-enables the calling form and
 * tears this window down.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ZalriVia.ZalriViaHydraulics;

using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucketDetails
{
    internal partial class LengthFront_DetailsForm : ZalriViaForm
    {
        private IContainer components;
        #region Dispose
        // Summary:
        //     Clean up any resources being used.
        //
        // Parameters:
        //   disposing:
        //     true if managed resources should be disposed; otherwise, false.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LengthFront_DetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "LengthFront_DetailsForm";
            this.Text = "LengthFront_DetailsForm";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Index of the picture shown. It starts at 0, and the up and down handlers keep it in the
        /// range 0 to iPicturesToDisplayTotal - 1.
        /// </summary>
        private int iNumberToDisplay;
        /// <summary>
        /// Number of pictures the up and down buttons cycle through: 2 for the wheel loader,
        /// dredger and both antenna-on-roof doser modes, and 3 for every other mode.
        /// </summary>
        private int iPicturesToDisplayTotal;
        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;

        /// <summary>
        /// Picture currently drawn; DrawText replaces it on each call and disposes the bitmap it
        /// replaced.
        /// </summary>
        private Bitmap MessageBitmap;
        /// <summary>
        /// Form that opened this window; it is re-enabled when the back button is pressed.
        /// </summary>
        private ZalriViaForm CallingZalriViaForm;
        private string sMessage;

        private Font TextFont;

        private Brush TextBrush;

        /// <summary>
        /// Copy of the form bitmap taken once during setup. Each redraw paints it first to wipe out
        /// the previous caption, counter and picture.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;
        internal LengthFront_DetailsForm(
            MainMenuForm mainMenuFormIncoming,
            ZalriViaForm zalriViaFormIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            CallingZalriViaForm = zalriViaFormIncoming;

            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// The caption font and brush must exist before the first DrawText call, which reads both.
        /// </summary>
        private void SetFontsPensAndBrushes()
        {
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
            TextBrush = new SolidBrush(GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite);
        }

        /// <summary>
        /// Builds the window in a fixed order: picture count, initial picture, font and brush,
        /// buttons, background copy, and finally the first draw.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // These modes have a two-picture set; all other modes get three.
                if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.gpsOrRegularModeEnum)
                    || UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum)
                    || UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum)
                    || UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum))
                {
                    iPicturesToDisplayTotal = 2;
                }
                else
                {
                    iPicturesToDisplayTotal = 3;
                }

                // Initial picture. The first DrawText call disposes it whenever that call assigns
                // a different bitmap.
                MessageBitmap = CalriLio.PNGImageNamed.VerifyProcedure_1a_540x395();
                sMessage = "";

                // Fonts and buttons come before the background copy and the first draw, which
                // depend on them.
                SetFontsPensAndBrushes();
                ButtonSettings();

                LabelSettings();

                // Everything drawn onto the form bitmap before this point becomes part of the
                // background that every redraw restores.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();

                // The first draw uses index 0, the first picture of the set.
                DrawText();
            }
            catch (OutOfMemoryException e)
            {
                // On OutOfMemoryException the user sees two messages, including the memory in use.
                // The runtime then collects garbage and waits for finalizers, and the whole setup
                // runs again from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));

                GC.Collect();
                GC.WaitForPendingFinalizers();

                e.ToString();   // Removing optional variable warning

                AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
            // Each button gets its Pressed handler right after it is created. Up and down are
            // brought to the front so they sit above the other controls on the form.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            UpButton.BringToFront();

            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();
        }

        /// <summary>
        /// Releases the buttons, picture box, bitmaps and brush, detaches the button handlers, and
        /// closes the form through CloseAndDispose. The null checks let this run even if setup
        /// stopped partway.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (UpButton != null) { UpButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }

            if (MessageBitmap != null) { MessageBitmap.Dispose(); }

            if (TextBrush != null) { TextBrush.Dispose(); }

            if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }

            // Dispose events
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (UpButton != null) { UpButton.Pressed -= new EventHandler(UpButton_Pressed); }
            if (DownButton != null) { DownButton.Pressed -= new EventHandler(DownButton_Pressed); }

            if (UpButton != null) { UpButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }

            if (MessageBitmap != null) { MessageBitmap.Dispose(); }

            if (TextBrush != null) { TextBrush.Dispose(); }

            if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// This form is disabled first so no further presses reach it while it closes. The calling
        /// form is re-enabled before this one is disposed.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            CallingZalriViaForm.Enabled = true;
            DisposeAndClose();
        }

        /// <summary>
        /// Steps back one picture and wraps from the first to the last. With three pictures, index
        /// 0 goes to 2, then 1, then 0.
        /// </summary>
        void UpButton_Pressed(object sender, EventArgs e)
        {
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
        /// Steps forward one picture and wraps from the last to the first. With two pictures, index
        /// 1 goes back to 0. The &gt;= test also resets an index that is already past the end.
        /// </summary>
        void DownButton_Pressed(object sender, EventArgs e)
        {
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

        private void LabelSettings()
        {
        }

        /// <summary>
        /// Redraws the whole window for the current index. Modes are tested in this order: wheel
        /// loader, antenna-on-roof doser, antenna-on-roof doser with back tool, dredger,
        /// antennas-on-blade doser, antenna-on-back-tool doser, then all others. Within a mode the
        /// index picks the picture, while the caption depends only on the mode.
        /// </summary>
        private void DrawText()
        {
            // Kept so the old bitmap can be released once the new one is chosen.
            Bitmap PreviousMessageBitmap = MessageBitmap;
            // The background copy is painted over the cleared surface, which removes the previous
            // caption, counter and picture.
            Graphics_ZalriViaForm.Clear(Color.Green);
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.gpsOrRegularModeEnum))
            {
                switch (iNumberToDisplay)
                {
                    case (0):
                        {
                            MessageBitmap = CalriLio.PNGImageNamed.WL_BucketFrontDetails();

                            sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;

                            break;
                        }
                    case (1):
                        {
                            MessageBitmap = UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);

                            sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;

                            break;
                        }
                }
            }
            else if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
            {
                switch (iNumberToDisplay)
                {
                    case (0):
                        {
                            MessageBitmap = CalriLio.PNGImageNamed.WL_BucketFrontDetails();

                            sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;

                            break;
                        }
                    case (1):
                        {
                            MessageBitmap = UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);

                            sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;

                            break;
                        }
                }
            }
            else if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum))
            {
                switch (iNumberToDisplay)
                {
                    case (0):
                        {
                            MessageBitmap = CalriLio.PNGImageNamed.WL_BucketFrontDetails();

                            sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;

                            break;
                        }
                    case (1):
                        {
                            MessageBitmap = UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);

                            sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;

                            break;
                        }
                }
            }
            else if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
            {
                switch (iNumberToDisplay)
                {
                    case (0):
                        {
                            MessageBitmap = CalriLio.PNGImageNamed.Cutterheadlengthside();

                            sMessage = mainMenuForm.allTextStrings.Digging_Length;

                            break;
                        }
                    case (1):
                        {
                            MessageBitmap = UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);

                            sMessage = mainMenuForm.allTextStrings.Digging_Length;

                            break;
                        }
                }
            }
            else if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum))
            {
                switch (iNumberToDisplay)
                {
                    case (0):
                        {
                            MessageBitmap = CalriLio.PNGImageNamed.DZ_BladeHeight();

                            sMessage = mainMenuForm.allTextStrings.Bucket_BladeHeight;

                            break;
                        }
                    case (1):
                        {
                            MessageBitmap = UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);

                            sMessage = mainMenuForm.allTextStrings.Bucket_BladeHeight;

                            break;
                        }
                }
            }
            else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum))
            {
                switch (iNumberToDisplay)
                {
                    case (0):
                        {
                            MessageBitmap = CalriLio.PNGImageNamed.DZ_BladeHeight();

                            sMessage = mainMenuForm.allTextStrings.Bucket_BladeHeight;

                            break;
                        }
                    case (1):
                        {
                            MessageBitmap = UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);

                            sMessage = mainMenuForm.allTextStrings.Bucket_BladeHeight;

                            break;
                        }
                }
            }
            else
            {
                switch (iNumberToDisplay)
                {
                    case (0):
                        {
                            MessageBitmap = CalriLio.PNGImageNamed.BucketFrontLengthDetails_Perspective_278x310();

                            sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;

                            break;
                        }
                    case (1):
                        {
                            MessageBitmap = CalriLio.PNGImageNamed.BucketFrontLengthDetails_CenterBoomView_338x310();

                            sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;

                            break;
                        }
                    case (2):
                        {
                            MessageBitmap = UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);

                            sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;

                            break;
                        }
                }
            }

            // The caption is drawn at height 40, using the left margin from the shared graphic
            // parameters.
            Graphics_ZalriViaForm.DrawString(sMessage,
                TextFont,
                TextBrush,
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                40f);

            // The page counter is shown 1-based: index 1 of 3 is drawn as "2/3".
            Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString(),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(580f, true),
                SizeAndLocationClass.AdjustToScreenSize(30f));

            // The previous bitmap is disposed only when a different one was assigned. If no case
            // matched the index, MessageBitmap is still the same object and must stay alive to be
            // drawn below.
            if (PreviousMessageBitmap != null && PreviousMessageBitmap != MessageBitmap) { PreviousMessageBitmap.Dispose(); }
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap,
                Graphics_ZalriViaForm);

            // Refresh makes the picture box show the updated form bitmap.
            PictureBox_ZalriViaForm.Refresh();
        }
    }
}
