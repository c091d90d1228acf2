/*
 * Shows a picture viewer for the Machine_LengthBoomOff_Y instruction, with one page or four
 * depending on the selected machine mode. When three mode checks on mainMenuForm.SelectedMode say
 * so, there is a single page and the Up and Down buttons are hidden. Other modes get four pictures
 * that Up and Down cycle through with wrap-around. AddControlsAndCreateObjects sets the page count
 * and buttons, saves a copy of the form bitmap and calls DrawText. DrawText rebuilds the page from
 * that copy whenever the index changes. Back re-enables the calling form and runs DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails
{
    public class BoomOff_Y_DetailsForm : ZalriViaForm
    {

        /// <summary>
        /// Zero-based index of the page on screen, starting at 0. The handlers keep it below
        /// iPicturesToDisplayTotal.
        /// </summary>
        private int iNumberToDisplay;
        /// <summary>
        /// Either 1 or 4, chosen from the machine mode in AddControlsAndCreateObjects. It bounds
        /// the page index and is the counter's denominator.
        /// </summary>
        private int iPicturesToDisplayTotal;
        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;
        private Bitmap MessageBitmap;
        /// <summary>
        /// Form that opened this one; Back re-enables it.
        /// </summary>
        private ZalriViaForm CallingZalriViaForm;
        private string sMessage;
        private Font TextFont;
        private Brush TextBrush;
        /// <summary>
        /// Form bitmap copied before any text is drawn, used as the clean base for every repaint.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;
        private string sTracking;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// mainMenuForm is assigned before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects because both, and the mode tests, read through it.
        /// </summary>
        public BoomOff_Y_DetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, string sTrackingIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sTracking = sTrackingIncoming;
            CallingZalriViaForm = zalriViaFormIncoming;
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
                // Any mode matching one of the three UsefulBoolMethods checks gets a single page,
                // and every other mode gets four. ButtonSettings repeats the same test to hide Up
                // and Down, so the two tests have to change together.
                if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode) || UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode) || UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
                {
                    iPicturesToDisplayTotal = 1;
                }
                else
                {
                    iPicturesToDisplayTotal = 4;
                }


                // Placeholder picture. The first DrawText replaces it with page 0 and disposes it.
                MessageBitmap = ImageFileRetriever.VerifyProcedure_1a_540x395();
                sMessage = "";
                SetFontsPensAndBrushes();
                ButtonSettings();
                LabelSettings();
                // The copy must exist before DrawText, which draws it first on every call.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();
                DrawText();

            }
            catch (OutOfMemoryException e)
            {
                // On OutOfMemoryException the user is shown the managed memory total. A collection
                // and finalizer pass runs, and setup starts again by calling this method from the
                // top.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" +
                                System.GC.GetTotalMemory(false).ToString());
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                e.ToString();

                AddControlsAndCreateObjects();
            }



        }



        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += UpButton_Pressed;
            UpButton.BringToFront();
            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += DownButton_Pressed;
            DownButton.BringToFront();


            // With one page there is nothing to step through, so Up and Down are hidden and the
            // index stays at 0.
            if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode) || UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode) || UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
            {
                DownButton.Visible = false;
                UpButton.Visible = false;
            }
        }

        /// <summary>
        /// Detaches the button handlers and releases the buttons, picture box, bitmaps and brush,
        /// then closes through UseFulDisposeMethods.CloseAndDispose. The null-conditional calls let
        /// it run after a partial setup.
        /// </summary>
        public override void DisposeAndClose()
        {
            UpButton?.Dispose();
            DownButton?.Dispose();
            PictureBox_ZalriViaForm?.Dispose();
            BackButton?.Dispose();
            MessageBitmap?.Dispose();
            TextBrush?.Dispose();
            ConstantBackGroundToDrawOn?.Dispose();


            if (BackButton != null) BackButton.Pressed -= BackButton_Pressed;
            if (UpButton != null) UpButton.Pressed -= UpButton_Pressed;
            if (DownButton != null) DownButton.Pressed -= DownButton_Pressed;

            UpButton?.Dispose();
            DownButton?.Dispose();
            PictureBox_ZalriViaForm?.Dispose();
            BackButton?.Dispose();
            MessageBitmap?.Dispose();
            TextBrush?.Dispose();
            ConstantBackGroundToDrawOn?.Dispose();


            
            UseFulDisposeMethods.CloseAndDispose(this);

        }

        #region private void BackButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// This form is disabled before the caller is re-enabled, so input moves back to the
        /// opening form.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            CallingZalriViaForm.Enabled = true;
            DisposeAndClose();
        }
        #endregion

        /// <summary>
        /// Steps back with wrap-around. With 4 pages, Up on index 0 sets it to 3, which reads
        /// "4/4". With 1 page the index stays at 0.
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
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
        /// Steps forward with wrap-around. With 4 pages, index 3 meets 3 &gt;= 3 and returns to 0.
        /// With 1 page, 0 &gt;= 0 always holds, so it stays at 0.
        /// </summary>
        private void DownButton_Pressed(object sender, EventArgs e)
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
        /// Clears to green, draws the saved background and chooses the picture for the current
        /// index. It then draws the message, page counter, picture and tracking label, and
        /// refreshes the picture box so the change appears.
        /// </summary>
        private void DrawText()
        {
            Graphics_ZalriViaForm.Clear(Color.Green);
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);
            Bitmap previousBitmap = MessageBitmap;
            switch (iNumberToDisplay)
            {
                case 0:
                    // Page 1: the single-page modes see the wheel-loader picture, the four-page
                    // modes the machine's height to the boom pin.
                    if (iPicturesToDisplayTotal == 1)
                    {
                        MessageBitmap = ImageFileRetriever.HeightToBoomPinWheelLoader();
                    }
                    else
                    {
                        MessageBitmap = ImageFileRetriever.HeightToBoomPin_Illustration_355x270();
                    }
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y;
                    break;

                // Cases 1 to 3 are reached only when there are four pages. All four cases share
                // the same message string.
                case 1:
                    MessageBitmap = ImageFileRetriever.DetailsHeightToBoomPin_Close540x395();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y;
                    break;
                case 2:
                    MessageBitmap = ImageFileRetriever.DetailsHeightToBoomPin_BoomBolt540x395();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y;
                    break;
                case 3:
                    MessageBitmap = ImageFileRetriever.DetailsHeightToBoomPin_Belt540x395();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y;
                    break;
            }
            // The old picture is disposed only when a different instance replaced it, so just the
            // current picture is held.
            if (previousBitmap != null && previousBitmap != MessageBitmap)
            {
                previousBitmap.Dispose();
            }

            //First the "Tell What To Do" text:
            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

            // Shows the index 1-based, so index 2 of 4 reads "3/4". The position (580, 30) is
            // passed through SizeAndLocationClass.AdjustToScreenSize for each axis.
            Graphics_ZalriViaForm.DrawString(ZalriVia.ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(580f, true), SizeAndLocationClass.AdjustToScreenSize(30f, false));


            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

            //Then the tracked form label:
            Graphics_ZalriViaForm.DrawString(sTracking,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // Repaints the picture box from the updated form bitmap.
            PictureBox_ZalriViaForm.Refresh();


        }

        /// <summary>
        /// Releases the designer container when disposing, then always defers to the base form.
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
        /// Design-time layout: a 638 by 455 client area at a 96 DPI baseline, scaled by DPI at run
        /// time.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "BoomOff_Y_DetailsForm";
            this.Text = "BoomOff_Y_DetailsForm";
            this.ResumeLayout(false);
        }

    }
}
