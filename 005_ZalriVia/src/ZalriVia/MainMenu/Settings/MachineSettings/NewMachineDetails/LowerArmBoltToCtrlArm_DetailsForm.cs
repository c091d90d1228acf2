/*
 * Shows a four-page picture viewer with one caption, painted onto the base form's shared graphics
 * surface. The constructor stores the main menu, the calling form and the tracking text, then
 * AddControlsAndCreateObjects creates the buttons, snapshots the empty background and draws page
 * 0. Up and Down move a zero-based page index that wraps at both ends and call DrawText, which
 * repaints the whole surface. Back re-enables the calling form and tears this one down through
 * DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

using ZalriVia;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails
{
    internal class LowerArmBoltToCtrlArm_DetailsForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Zero-based index of the page on screen, from 0 to iPicturesToDisplayTotal - 1; its
        /// default of 0 makes the first DrawText show case 0.
        /// </summary>
        int iNumberToDisplay;
        /// <summary>
        /// Page count, set to 4; it must match the number of cases in DrawText's switch, since both
        /// wrap rules and the "n/4" counter rely on it.
        /// </summary>
        int iPicturesToDisplayTotal;

        PictureBoxButton UpButton;
        PictureBoxButton DownButton;
        PictureBoxButton BackButton;

        /// <summary>
        /// Picture for the current page; DrawText replaces it and disposes the one it replaced.
        /// </summary>
        Bitmap MessageBitmap;
        /// <summary>
        /// Form that opened this one; Back re-enables it before this form closes.
        /// </summary>
        ZalriViaForm CallingZalriViaForm;

        string sMessage;

        Font TextFont;

        Brush TextBrush;

        /// <summary>
        /// Copy of the form bitmap taken before any text is drawn, so each repaint starts from a
        /// clean background instead of drawing over the last caption and counter.
        /// </summary>
        Bitmap ConstantBackGroundToDrawOn;

        /// <summary>
        /// Text drawn in a small font at the tracking label position on every repaint.
        /// </summary>
        string sTracking;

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
            this.Name = "LowerArmBoltToCtrlArm_DetailsForm";
            this.Text = "LowerArmBoltToCtrlArm_DetailsForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// mainMenuForm must be assigned before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects, because both read it.
        /// </summary>
        internal LowerArmBoltToCtrlArm_DetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, string sTrackingIncoming)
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
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }

        /// <summary>
        /// The background snapshot is taken after the buttons exist and before DrawText, so it
        /// holds no caption. On OutOfMemoryException it shows the memory in use, forces a garbage
        /// collection, waits for finalizers and runs itself again.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                iPicturesToDisplayTotal = 4;
                // Initial picture; the first DrawText replaces it and disposes it if the new
                // instance differs.
                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.VerifyProcedure_1a_540x395();
                sMessage = "";
                SetFontsPensAndBrushes();
                ButtonSettings();
                LabelSettings();
                
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();
                DrawText();
            }
            catch (OutOfMemoryException)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                // Clean up unused resources
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                AddControlsAndCreateObjects();
            }
        }
        /// <summary>
        /// Up and Down are brought to the front so they are not hidden behind other controls on the
        /// form.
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
        /// Unhooks the three button handlers and releases the buttons, picture box, bitmaps and
        /// brush before CloseAndDispose closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (UpButton != null) { UpButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            if (TextBrush != null) { TextBrush.Dispose(); }
            if (ConstantBackGroundToDrawOn != null) { ConstantBackGroundToDrawOn.Dispose(); }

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
        /// This form is disabled first so no further presses are handled while it closes.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            CallingZalriViaForm.Enabled = true;
            DisposeAndClose();
        }
        /// <summary>
        /// Steps back one page and wraps from the first to the last: index 0 becomes 3, index 2
        /// becomes 1.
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
        /// Steps forward one page and wraps from the last to the first: index 3 becomes 0. The
        /// &gt;= test also sends any larger index back to 0.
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
        /// Repaints everything: the green fill, then the background snapshot, the caption at (side
        /// distance, 40), the counter at (580, 30), the page picture and the tracking text, then
        /// refreshes the picture box. An index outside 0-3 keeps the previous picture and caption.
        /// </summary>
        private void DrawText()
        {
            Graphics_ZalriViaForm.Clear(Color.Green);
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            Bitmap previousBitmap = MessageBitmap;
            switch (iNumberToDisplay)
            {
                case 0:
                    MessageBitmap = CalriLio.PNGImageNamed.LowerArmBoltToContBolt_BothBolts_540x395();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthLowerArmBoltToCtrlArm;
                    break;
                case 1:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.DetailBBCB_BothBolts_540x395();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthLowerArmBoltToCtrlArm;
                    break;
                case 2:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.DetailBBCB_BB_540x395();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthLowerArmBoltToCtrlArm;
                    break;
                case 3:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.DetailBBCB_CB_540x395();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthLowerArmBoltToCtrlArm;
                    break;

            }
            // Only an instance that was actually replaced is disposed, so the bitmap about to be
            // drawn is never freed.
            if (previousBitmap != null && previousBitmap != MessageBitmap)
            {
                previousBitmap.Dispose();
            }
            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
            // The counter is one-based: index 2 is shown as "3/4".
            Graphics_ZalriViaForm.DrawString((ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString()), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
            
            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
            // The tracking text position adds the form's screen location to the configured
            // distances from the side and the top.
            Graphics_ZalriViaForm.DrawString(sTracking, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            PictureBox_ZalriViaForm.Refresh();
        }

        
    }
}
