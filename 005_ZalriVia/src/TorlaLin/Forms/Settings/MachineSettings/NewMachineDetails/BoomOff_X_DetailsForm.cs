/*
 * Shows a two-page picture viewer. Each page pairs a picture with the same Machine_LengthBoomOff_X
 * instruction text, and Up and Down step through the pages with wrap-around. The constructor
 * connects the form to the main menu. AddControlsAndCreateObjects then builds the buttons, saves a
 * copy of the form bitmap and calls DrawText. DrawText repaints everything from that copy each
 * time the page index changes. Back re-enables the form that opened this one and calls
 * DisposeAndClose, which detaches the button handlers and releases the bitmaps, brush and buttons
 * before closing.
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
    public class BoomOff_X_DetailsForm : ZalriViaForm
    {

        /// <summary>
        /// Zero-based index of the page on screen. It starts at 0, so the first page is drawn
        /// first, and the Up and Down handlers keep it between 0 and iPicturesToDisplayTotal - 1.
        /// </summary>
        private int iNumberToDisplay;
        /// <summary>
        /// Page count, set to 2 in AddControlsAndCreateObjects. DrawText's switch needs a case for
        /// every index below it.
        /// </summary>
        private int iPicturesToDisplayTotal;
        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;
        private Bitmap MessageBitmap;
        /// <summary>
        /// Form that opened this one; Back re-enables it before this form closes.
        /// </summary>
        private ZalriViaForm CallingZalriViaForm;
        private string sMessage;
        private Font TextFont;
        private Brush TextBrush;
        /// <summary>
        /// Copy of the form bitmap taken before any text is drawn. Each DrawText call starts from
        /// this copy rather than painting over the previous page.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;
        private string sTracking;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// mainMenuForm has to be assigned before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects, because both reach through it.
        /// </summary>
        public BoomOff_X_DetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, string sTrackingIncoming)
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
            // The font is scaled to the screen. The brush is created here and disposed in
            // DisposeAndClose.
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }

        /// <summary>
        /// The background copy must exist before DrawText draws it. The first MessageBitmap is only
        /// a placeholder: page 0 assigns a different picture, so the first DrawText disposes it.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                iPicturesToDisplayTotal = 2;
                MessageBitmap = ImageFileRetriever.VerifyProcedure_1a_540x395();
                sMessage = "";
                SetFontsPensAndBrushes();
                ButtonSettings();
                LabelSettings();
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();
                DrawText();

            }
            catch (OutOfMemoryException e)
            {
                // On OutOfMemoryException the user is shown the managed memory total. A full
                // collection and finalizer pass then runs, and the whole setup starts again by
                // calling this method from the top.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" +
                                System.GC.GetTotalMemory(false).ToString());
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                e.ToString();

                AddControlsAndCreateObjects();
            }



        }



        /// <summary>
        /// Each button comes from the shared button factory on the main menu. Up and Down are
        /// brought to the front of the z-order.
        /// </summary>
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
        }

        /// <summary>
        /// The null-conditional calls let this run even if setup stopped partway. The last step
        /// hands the form to UseFulDisposeMethods.CloseAndDispose.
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


            // The null checks cover a button that was never created.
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
        /// Disables this form first and then re-enables the caller, so input returns to the opening
        /// form while this one closes.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            CallingZalriViaForm.Enabled = true;
            DisposeAndClose();
        }
        #endregion

        /// <summary>
        /// Steps one page back, wrapping from first to last. With 2 pages, Up on index 0 sets it to
        /// 2 - 1 = 1, which reads "2/2".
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
        /// Steps one page forward, wrapping from last to first. With 2 pages, index 1 meets 1 &gt;=
        /// 2 - 1 and returns to 0, which reads "1/2".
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
        /// Clears to green, draws the saved background and picks the picture for the current index.
        /// It then draws the message, page counter, picture and tracking label. Both pages share
        /// one message and differ only in the picture.
        /// </summary>
        private void DrawText()
        {
            Graphics_ZalriViaForm.Clear(Color.Green);
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);
            Bitmap previousBitmap = MessageBitmap;
            switch (iNumberToDisplay)
            {
                case 0:
                    MessageBitmap = ImageFileRetriever.BoomOffsetDetails_Sidewise_ZoomIn_540x399();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthBoomOff_X;
                    break;

                case 1:
                    MessageBitmap = ImageFileRetriever.BoomOffsetDetails_SideWise_NoTracks_ZoomOut_540x399();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthBoomOff_X;
                    break;
            }
            // The replaced picture is disposed, so only the current one is held. The identity
            // check keeps it alive if the retriever handed back the same instance.
            if (previousBitmap != null && previousBitmap != MessageBitmap)
            {
                previousBitmap.Dispose();
            }

            //First the "Tell What To Do" text:
            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

            // Shows the index 1-based over the total, so index 0 of 2 reads "1/2". It is drawn at
            // fixed coordinates (580, 30) with a new brush on each call.
            Graphics_ZalriViaForm.DrawString(ZalriVia.ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580f, 30);


            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

            //Then the tracked form label:
            Graphics_ZalriViaForm.DrawString(sTracking,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // Makes the picture box repaint from the updated bitmap.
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
            this.Name = "BoomOff_X_DetailsForm";
            this.Text = "BoomOff_X_DetailsForm";
            this.ResumeLayout(false);
        }

    }
}
