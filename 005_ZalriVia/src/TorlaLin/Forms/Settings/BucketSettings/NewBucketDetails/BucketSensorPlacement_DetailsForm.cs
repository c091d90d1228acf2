/*
 * Shows a three-page viewer of where the bucket sensors are mounted, starting on a page chosen by
 * the caller. The constructor stores the main menu, the calling form and the starting index,
 * applies standard window settings and builds the page through AddControlsAndCreateObjects. Up and
 * Down move through the pages with wrap-around, and each press redraws through DrawText, which
 * picks a fixed picture and message for each index. Back re-enables the calling form and releases
 * this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.Enums;

namespace TorlaLin.Forms.Settings.BucketSettings.NewBucketDetails
{
    public partial class BucketSensorPlacement_DetailsForm : ZalriViaForm
    {
        // Variables
        int iNumberToDisplay;
        /// <summary>
        /// Set to 3 in setup, so indices run from 0 to 2 and the counter ends at 3/3.
        /// </summary>
        int iPicturesToDisplayTotal;
        TorlaLin.Controls.PictureBoxButton UpButton;
        TorlaLin.Controls.PictureBoxButton DownButton;
        TorlaLin.Controls.PictureBoxButton BackButton;

        /// <summary>
        /// Current page picture. DrawText replaces it and disposes the old object when a different
        /// one is returned.
        /// </summary>
        Bitmap MessageBitmap;
        ZalriViaForm CallingZalriViaForm;
        string sMessage;
        System.Drawing.Font TextFont;
        System.Drawing.Brush TextBrush;

        /// <summary>
        /// Bare background copy, which DrawText paints first on each redraw to cover the prior
        /// page.
        /// </summary>
        Bitmap ConstantBackGroundToDrawOn; // Draw The MainMenuBackGround

        /// <summary>
        /// iNumberToDisplayIncoming picks the first page shown and is expected to be 0 to 2. A
        /// value outside that range matches no case in DrawText, so the seed bitmap and an empty
        /// message are drawn, and the counter shows that index + 1 over 3.
        /// </summary>
        public BucketSensorPlacement_DetailsForm(MainMenu.MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, int iNumberToDisplayIncoming)
        {
            // This call is required by the designer.
            InitializeComponent();

            // Assigned before SetStandardWindowSettings and AddControlsAndCreateObjects, since
            // both read it.
            mainMenuForm = mainMenuFormIncoming;

            iNumberToDisplay = iNumberToDisplayIncoming;

            CallingZalriViaForm = zalriViaFormIncoming;


            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        private void SetFontsPensAndBrushes()
        {
            TextFont = ZalriVia.SizeAndLocationClass
                            .AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_22f);

            TextBrush = new SolidBrush(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite);
        }

        /// <summary>
        /// Sets the page count, seeds the bitmap and brushes, creates the buttons, copies the
        /// background and draws the starting page.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // The index is not reset here; it keeps the value given to the constructor.
                iPicturesToDisplayTotal = 3; // iNumberToDisplay starts = 0

                // Seed bitmap that DrawText disposes on its first call, once a page picture
                // replaces it.
                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.VerifyProcedure_1a_540x395();

                sMessage = "";

                SetFontsPensAndBrushes();

                ButtonSettings();


                // Must come before DrawText, which draws this copy on every redraw.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();

                DrawText();
            }
            catch (OutOfMemoryException e)
            {
                // On out of memory, the memory total is shown as it stood before collection. A
                // full collection then runs with finalizers, and setup starts again from the
                // beginning. Each further OutOfMemoryException during setup goes through this same
                // handler again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                GC.Collect();
                GC.WaitForPendingFinalizers();

                e.ToString(); // Added to supress warning

                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Gets the buttons from the factory on mainMenuForm and hooks their Pressed events. Up and
        /// Down are brought to the front of the form's controls.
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
        /// Each release is guarded by a null check. The Pressed handlers are removed between two
        /// passes of the same releases, and CloseAndDispose ends the form.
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
        /// Disables this form, re-enables the caller, then closes and disposes this one.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            CallingZalriViaForm.Enabled = true;
            DisposeAndClose();
        }

        /// <summary>
        /// With 3 pages, index 0 wraps to 2; any other index moves back one. The page is then
        /// redrawn.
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
        /// Index 2, or any larger index, wraps to 0; otherwise the index moves forward one before
        /// the redraw.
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

        /// <summary>
        /// Rebuilds the page from the background copy and selects the picture and message by index.
        /// It draws the message, the counter (for example 2/3 for index 1) and the picture, then
        /// refreshes the picture box.
        /// </summary>
        private void DrawText()
        {
            // Kept so the old picture is disposed only when the switch assigned a different
            // object.
            Bitmap PreviousMessageBitmap = MessageBitmap;
            Graphics_ZalriViaForm.Clear(Color.Green);

            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            switch (iNumberToDisplay)
            {
                case 0:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.BucketSensor_on_CtrlArm_540x401();
                    // Pages 0 and 1 share the control-arm text and differ only in picture; page 2
                    // shows the sensor on the bucket.
                    sMessage = mainMenuForm.allTextStrings.Machine_ControlArm;
                    break;

                case 1:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.BucketSensorMount_InsideCtrlArm_540x401();
                    sMessage = mainMenuForm.allTextStrings.Machine_ControlArm;
                    break;

                case 2:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.BucketSensor_on_Bucket_540x400();
                    sMessage = mainMenuForm.allTextStrings.Sensor_Bucket;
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
            // Drawn after the disposal check, so MessageBitmap is still live here.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

            // Repaints the picture box now so the new page becomes visible.
            PictureBox_ZalriViaForm.Refresh();
        }

    } // class
} // namespace
