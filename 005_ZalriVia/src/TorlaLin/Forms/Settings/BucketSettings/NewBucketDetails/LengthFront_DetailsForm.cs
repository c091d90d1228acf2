/*
 * Shows a paged viewer on measuring the front length of the bucket, blade or cutter head, with
 * pictures and text chosen by machine mode. Setup sets the page count from the mode: two pages for
 * wheel loaders, dredgers and roof-antenna dosers, three for all other modes. It then builds the
 * fonts, buttons and background copy and draws page 0. Up and Down wrap through the pages and
 * redraw through DrawText, which tests the mode before the index. Back re-enables the calling form
 * and releases this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.Enums;

namespace TorlaLin.Forms.Settings.BucketSettings.NewBucketDetails
{
    public partial class LengthFront_DetailsForm : ZalriViaForm
    {
        // Variables
        int iNumberToDisplay;
        /// <summary>
        /// 2 or 3 depending on mode. It is set in AddControlsAndCreateObjects and used by both step
        /// handlers and by the counter text.
        /// </summary>
        int iPicturesToDisplayTotal;
        TorlaLin.Controls.PictureBoxButton UpButton;
        TorlaLin.Controls.PictureBoxButton DownButton;
        TorlaLin.Controls.PictureBoxButton BackButton;

        /// <summary>
        /// Current page picture. DrawText replaces it and disposes the old object when a different
        /// one is assigned.
        /// </summary>
        Bitmap MessageBitmap;
        ZalriViaForm CallingZalriViaForm;
        string sMessage;
        System.Drawing.Font TextFont;
        System.Drawing.Brush TextBrush;

        /// <summary>
        /// Bare background copy, painted first on each redraw so the previous page is covered.
        /// </summary>
        Bitmap ConstantBackGroundToDrawOn; // Draw The MainMenuBackGround

        /// <summary>
        /// Takes no starting index, so the first page is index 0, the field's default value.
        /// </summary>
        public LengthFront_DetailsForm(MainMenu.MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming)
        {
            // This call is required by the designer.
            InitializeComponent();

            // Assigned before SetStandardWindowSettings and AddControlsAndCreateObjects, since
            // both read it and the latter reads the selected mode.
            mainMenuForm = mainMenuFormIncoming;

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
        /// Runs from the constructor. The page count must be settled before DrawText, which prints
        /// it in the counter, and before any Up press, which wraps to it.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Any of these four mode tests gives a two-page layout, and all other modes get
                // three. With 2 pages, Up from index 0 goes to 1; with 3 pages it goes to 2.
                if (ZalriVia.UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode) || 
                    ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode) ||
                    ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode) ||
                    ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
                {
                    iPicturesToDisplayTotal = 2; // iNumberToDisplay starts = 0
                }
                else
                {
                    iPicturesToDisplayTotal = 3; // iNumberToDisplay starts = 0
                }

                    
                // Seed bitmap that DrawText disposes on its first call, once a page picture
                // replaces it.
                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.VerifyProcedure_1a_540x395();

                sMessage = "";

                SetFontsPensAndBrushes();

                ButtonSettings();

                LabelSettings();

                // Must be taken before DrawText, which draws this copy on every redraw.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();

                DrawText();
            }
            catch (OutOfMemoryException e)
            {
                // On out of memory, the memory total is shown as it stood before collection. A
                // full collection then runs with finalizers, and setup restarts from the
                // beginning. Each further OutOfMemoryException during setup repeats this cycle.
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
        /// Index 0 wraps to iPicturesToDisplayTotal - 1, which is 1 or 2 depending on the mode
        /// chosen in setup.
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
        /// The last index (1 or 2 by mode), or anything beyond it, wraps to 0.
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
        /// Repaints from the background copy, then picks the picture and message by mode first and
        /// index second. The mode tests run in this order and the first true one wins, so a mode
        /// that passes more than one test uses the earliest branch. The last page of every branch
        /// shows the regular bucket front picture.
        /// </summary>
        private void DrawText()
        {
            // Kept so the old picture is disposed only when a branch assigned a different object.
            Bitmap PreviousMessageBitmap = MessageBitmap;
            Graphics_ZalriViaForm.Clear(Color.Green);

            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            // Wheel loaders, roof-antenna dosers and roof-antenna dosers with back tool all show
            // the same two pages. The first is the front detail picture and the second the regular
            // bucket front, both with the front length text.
            if (ZalriVia.UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode))
            {
                switch (iNumberToDisplay)
                {
                    case 0:
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.WL_BucketFrontDetails();
                        sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;
                        break;
                    case 1:
                        MessageBitmap = ZalriVia.UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);
                        sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;
                        break;
                }
            }
            else
            if(ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
            {
                    switch (iNumberToDisplay)
                    {
                        case 0:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.WL_BucketFrontDetails();
                            sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;
                            break;
                        case 1:
                            MessageBitmap = ZalriVia.UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);
                            sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;
                            break;
                    }
            }
            else
            if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
            {
                switch (iNumberToDisplay)
                {
                    case 0:
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.WL_BucketFrontDetails();
                        sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;
                        break;
                    case 1:
                        MessageBitmap = ZalriVia.UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);
                        sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;
                        break;
                }
            }
            else
            if (ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
            {
                // Dredgers show the cutter-head side picture and then the regular front picture,
                // both with the digging length text.
                switch (iNumberToDisplay)
                {
                    case 0:
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Cutterheadlengthside();
                        sMessage = mainMenuForm.allTextStrings.Digging_Length;
                        break;
                    case 1:
                        MessageBitmap = ZalriVia.UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);
                        sMessage = mainMenuForm.allTextStrings.Digging_Length;
                        break;
                }
            }
            else
            if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode))
            {
                // Dosers with antennas on the blade, and those in the next branch, show blade
                // height pictures and text. These switches only have cases for indices 0 and 1. If
                // setup gave such a mode three pages, index 2 matches nothing, so the previous
                // picture and message stay and are drawn again.
                switch (iNumberToDisplay)
                {
                    case 0:
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.DZ_BladeHeight();
                        sMessage = mainMenuForm.allTextStrings.Bucket_BladeHeight;
                        break;
                    case 1:
                        MessageBitmap = ZalriVia.UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);
                        sMessage = mainMenuForm.allTextStrings.Bucket_BladeHeight;
                        break;
                }
            }
            else
            if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
            {
                switch (iNumberToDisplay)
                {
                    case 0:
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.DZ_BladeHeight();
                        sMessage = mainMenuForm.allTextStrings.Bucket_BladeHeight;
                        break;
                    case 1:
                        MessageBitmap = ZalriVia.UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);
                        sMessage = mainMenuForm.allTextStrings.Bucket_BladeHeight;
                        break;
                }
            }
            else
            {
                // Default branch, the only one with three cases: a perspective view, a center-boom
                // view, and then the regular front picture, all with the front length text.
                switch (iNumberToDisplay)
               {
                    case 0:
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.BucketFrontLengthDetails_Perspective_278x310();
                        sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;
                        break;
                    case 1:
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.BucketFrontLengthDetails_CenterBoomView_338x310();
                        sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;
                        break;
                    case 2:
                        MessageBitmap = ZalriVia.UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);
                        sMessage = mainMenuForm.allTextStrings.Bucket_LengthFrontWLength;
                        break;
                }
            }

            // Draw Message
            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40.0F);

            // Draw the helper screens to display
            Graphics_ZalriViaForm.DrawString(ZalriVia.ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString(),
                                             ZalriVia.SizeAndLocationClass
                                                .AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                             new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                            ZalriVia.SizeAndLocationClass.AdjustToScreenSize(580F, true),
                                                            ZalriVia.SizeAndLocationClass.AdjustToScreenSize(30F)
                                                            );


            // Draw image
            if (PreviousMessageBitmap != null && PreviousMessageBitmap != MessageBitmap) { PreviousMessageBitmap.Dispose(); }
            // Drawn after the disposal check, so MessageBitmap is still live here.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

            // Repaints the picture box now so the new page becomes visible.
            PictureBox_ZalriViaForm.Refresh();
        }

    } // class
} // namespace
