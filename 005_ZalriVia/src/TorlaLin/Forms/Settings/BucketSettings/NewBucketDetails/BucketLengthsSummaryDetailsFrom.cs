/*
 * Shows a four-page help viewer for bucket dimensions and calibration state, painted onto the
 * form's inherited drawing surface. The constructor stores the main menu, the calling form and the
 * calibration flag, applies standard window settings and runs AddControlsAndCreateObjects. That
 * call builds the fonts and buttons, copies the bare background and draws page 0. Up and Down step
 * through the pages with wrap-around, and each press redraws through DrawText, which picks the
 * picture and message from the page index and the selected machine mode. Back re-enables the
 * calling form and releases this one through DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.Enums;
using TorlaLin.Forms;

namespace TorlaLin.Forms.Settings.BucketSettings.NewBucketDetails
{
    public partial class BucketLengthsSummaryDetailsFrom : ZalriViaForm
    {
        // Variables
        int iNumberToDisplay;
        /// <summary>
        /// Page count, set to 4 in AddControlsAndCreateObjects. Valid page indices run from 0 to
        /// iPicturesToDisplayTotal - 1, and the counter shows index + 1 over this value.
        /// </summary>
        int iPicturesToDisplayTotal;
        TorlaLin.Controls.PictureBoxButton UpButton;
        TorlaLin.Controls.PictureBoxButton DownButton;
        TorlaLin.Controls.PictureBoxButton BackButton;

        /// <summary>
        /// Picture of the current page. DrawText replaces it on each redraw and disposes the old
        /// object when a different one was returned.
        /// </summary>
        Bitmap MessageBitmap;
        /// <summary>
        /// Form that opened this one; Back sets it enabled again before this form closes.
        /// </summary>
        ZalriViaForm CallingZalriViaForm;
        string sMessage;
        System.Drawing.Font TextFont;
        System.Drawing.Brush TextBrush;

        /// <summary>
        /// Copy of the form bitmap taken before any page is drawn. Each DrawText paints it first,
        /// so the previous page's text and picture are covered.
        /// </summary>
        Bitmap ConstantBackGroundToDrawOn; // Draw The MainMenuBackGround

        /// <summary>
        /// Read only on the last page (index 3), where it chooses between the calibrated text and
        /// the calibrate text.
        /// </summary>
        bool bCalibrated;
        bool bSetupRetried;  //true once setup has been run again after an OutOfMemoryException

        public BucketLengthsSummaryDetailsFrom(MainMenu.MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, bool bCalibratedImc)
        {
            // This call is required by the designer.
            InitializeComponent();

            // Must be stored before AddControlsAndCreateObjects, because that call already draws a
            // page.
            bCalibrated = bCalibratedImc;

            // Assigned before SetStandardWindowSettings and AddControlsAndCreateObjects, since
            // both reach the main menu through this field. The latter draws page 0 at once, using
            // its strings, mode and buttons.
            mainMenuForm = mainMenuFormIncoming;

            CallingZalriViaForm = zalriViaFormIncoming;


            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds a screen-scaled font for the page message and a white brush for it. Both are kept
        /// in fields and reused on every redraw, and the brush is released in DisposeAndClose.
        /// </summary>
        private void SetFontsPensAndBrushes()
        {
            TextFont = ZalriVia.SizeAndLocationClass
                            .AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_22f);

            TextBrush = new SolidBrush(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite);
        }

        /// <summary>
        /// Runs from the constructor. It sets the page count, seeds MessageBitmap, builds the fonts
        /// and buttons, copies the background and draws the current page.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // With 4 pages and index 0, the counter reads 1/4.
                iPicturesToDisplayTotal = 4; // iNumberToDisplay starts = 0

                // Seeds MessageBitmap so DrawText has a previous bitmap to release. The first page
                // assigns a different object, so this one is disposed on that first call.
                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.VerifyProcedure_1a_540x395();

                sMessage = "";

                SetFontsPensAndBrushes();

                ButtonSettings();

                LabelSettings();

                // Must be taken before DrawText, which draws this copy first on every redraw.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();

                DrawText();
            }
            catch (OutOfMemoryException e)
            {
                // On out of memory during setup, the memory total is shown as it stood before
                // collection. A full collection then runs with finalizers, and the whole setup is
                // repeated from the start once; a second OutOfMemoryException is passed on.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                GC.Collect();
                GC.WaitForPendingFinalizers();

                e.ToString(); // Added to supress warning

                if (bSetupRetried) { throw; }
                bSetupRetried = true;
                // Buttons from the failed attempt are disposed and cleared, so that ButtonSettings
                // creates fresh ones on the rerun.
                if (BackButton != null) { BackButton.Dispose(); BackButton = null; }
                if (UpButton != null) { UpButton.Dispose(); UpButton = null; }
                if (DownButton != null) { DownButton.Dispose(); DownButton = null; }
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Gets the Back, Up and Down buttons from the button factory on mainMenuForm and hooks
        /// their Pressed events. Up and Down are then brought to the front of the form's controls.
        /// </summary>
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
        /// Each release is guarded by a null check, so fields that were never created are skipped.
        /// The Pressed handlers are removed between two passes of the same releases, and
        /// CloseAndDispose finishes the form.
        /// </summary>
        public override void DisposeAndClose()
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


            // Event handlers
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

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Disables this form first, hands control back to the calling form, and then closes and
        /// disposes this one.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            CallingZalriViaForm.Enabled = true;
            DisposeAndClose();
        }

        /// <summary>
        /// Steps backward with wrap-around: with four pages, index 0 becomes 3, and any other index
        /// drops by one. The page is redrawn right away.
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
// Decrement the picture number
            if(iNumberToDisplay > 0)
            {
                iNumberToDisplay -= 1;
            }
            else
            {
                iNumberToDisplay = iPicturesToDisplayTotal - 1;
            }
            DrawText();
        }

        /// <summary>
        /// Steps forward with wrap-around: index 3 of 4 returns to 0. The &gt;= test also sends any
        /// index past the end back to 0.
        /// </summary>
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Increment the picture number
            if (iNumberToDisplay >= (iPicturesToDisplayTotal - 1))
            {
                iNumberToDisplay = 0;
            }
            else
            {
                iNumberToDisplay += 1;
            }
            DrawText();
        }

        private void LabelSettings()
        {
        }

        /// <summary>
        /// Repaints the whole page. It clears to green, draws the saved background, picks the
        /// picture and message for iNumberToDisplay, and draws the message, the counter and the
        /// picture. It then refreshes the picture box so the result appears.
        /// </summary>
        private void DrawText()
        {
            // Held so the old picture can be disposed after the switch, but only if a new object
            // replaced it.
            Bitmap PreviousMessageBitmap = MessageBitmap;
            // The green fill covers any area that the background copy does not reach.
            Graphics_ZalriViaForm.Clear(Color.Green);

            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            switch (iNumberToDisplay)
            {
                case 0:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.WebLength_Illustration_263x270();
                    sMessage = mainMenuForm.allTextStrings.Bucket_LengthWebWLength;
                    break;

                case 1:
                    MessageBitmap = ZalriVia.UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);

                    // The mode tests run in this order and the first match wins. Doser and demo
                    // doser get the blade height text; dredgers and dosers with the antenna on the
                    // back tool get the cutter-head digging length; every other mode gets the
                    // front length text.
                    if (mainMenuForm.SelectedMode == GNSSMode.Doser ||
                        mainMenuForm.SelectedMode == GNSSMode.DemoDoser)
                    {
                        sMessage = mainMenuForm.allTextStrings.Bucket_BladeHeight;
                    }
                    else
                        if (ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                        {
                            sMessage = mainMenuForm.allTextStrings.Bucket_CutterHeads + " " + mainMenuForm.allTextStrings.Digging_Length;
                        }
                        else
                            if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
                            {
                                    
                                sMessage = mainMenuForm.allTextStrings.Bucket_CutterHeads + " " + mainMenuForm.allTextStrings.Digging_Length;
                            }
                            else
                            {
                                sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;
                            }
                    break;

                case 2:
                    MessageBitmap = ZalriVia.UsefulBitmapMethods.GetRegularBucketWidth(mainMenuForm);

                    // Uses the same mode order as page 1, with width texts in place of the height
                    // and length ones.
                    if (mainMenuForm.SelectedMode == GNSSMode.DemoDoser ||
                        mainMenuForm.SelectedMode == GNSSMode.Doser)
                    {
                        sMessage = mainMenuForm.allTextStrings.Bucket_BladeWidth;
                    }
                    else
                        if (ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                        {
                            sMessage = mainMenuForm.allTextStrings.Bucket_CutterHeads + " " + mainMenuForm.allTextStrings.Digging_Width;
                        }
                        else
                            if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
                            {
                                sMessage = mainMenuForm.allTextStrings.Bucket_CutterHeads + " " + mainMenuForm.allTextStrings.Digging_Width;
                            }
                            else
                            {
                                sMessage = mainMenuForm.allTextStrings.Bucket_LengthWidthWLength;
                            }
                    break;

                case 3:
                    MessageBitmap = ZalriVia.UsefulBitmapMethods.GetRegularBucketCalibration(mainMenuForm);

                    // Uses the flag passed to the constructor; the calibration picture is shown in
                    // both cases.
                    if (bCalibrated)
                    {
                        sMessage = mainMenuForm.allTextStrings.Sensor_Calibrated;
                    }
                    else
                    {
                        sMessage = mainMenuForm.allTextStrings.Sensor_Calibrate;
                    }
                    break;
            } // switch(iNumberToDisplay)


            // Draw Message
            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40.0F);

            // Draw the helper screens to display
            Graphics_ZalriViaForm.DrawString(ZalriVia.ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString(),
                                             ZalriVia.SizeAndLocationClass
                                                .AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                             new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580F, 30F);

            // Draw image
            if (PreviousMessageBitmap != null && PreviousMessageBitmap != MessageBitmap) { PreviousMessageBitmap.Dispose(); }
            // Drawn after the disposal check, so the bitmap chosen above is still live here.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

            // Forces the picture box to repaint now, so the new page shows without waiting for
            // another invalidation.
            PictureBox_ZalriViaForm.Refresh();
        }

    } // public partial class BucketLengthsSummaryDetailsFrom
} // namespace TorlaLin.Forms.Settings.BucketSettings.NewBucketDetails
