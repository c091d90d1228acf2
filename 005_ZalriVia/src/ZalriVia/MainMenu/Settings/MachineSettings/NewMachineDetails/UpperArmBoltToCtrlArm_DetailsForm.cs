/*
 * Provides two detail forms that explain one machine measurement with two pictures, a heading and
 * a page counter. The pages are stepped with up and down buttons that wrap around.
 * AddControlsAndCreateObjects creates the buttons and snapshots the form bitmap as a background.
 * DrawText repaints that background, swaps in the current page's picture, writes the texts and
 * refreshes the picture box. UpperArmBoltToCtrlArm_DetailsForm picks plus or minus pictures from a
 * constructor flag, while BoomOff_Z_DetailsForm shows a fixed pair. Back re-enables the calling
 * form and disposes this one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.WindowsMobile.DirectX;
using Microsoft.WindowsMobile.DirectX.Direct3D;
using System.Xml.Serialization;
using System.IO.Ports;


using System.Data.SqlClient;

using CalriLio;

using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;


namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails
{
    internal class UpperArmBoltToCtrlArm_DetailsForm : ZalriViaForm
	{
        /// <summary>
        /// Zero-based index of the page on screen. It starts at 0 because int fields default to
        /// zero, so the first DrawText shows page one.
        /// </summary>
        private int iNumberToDisplay;
        /// <summary>
        /// Number of pages. It is set to 2 in AddControlsAndCreateObjects, and the wrap-around in
        /// the up and down handlers depends on it.
        /// </summary>
        private int iPicturesToDisplayTotal;
        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Picture for the current page. DrawText replaces it and disposes the one it replaced, and
        /// DisposeAndClose disposes the last one.
        /// </summary>
        private Bitmap MessageBitmap;
        private ZalriViaForm CallingZalriViaForm;
        /// <summary>
        /// Chooses the plus or the minus picture on every page; it is fixed for the life of the
        /// form.
        /// </summary>
        private bool bPositive;
        private string sMessage;
        private Font TextFont;
        private Brush TextBrush;
        /// <summary>
        /// Copy of the form bitmap, taken once after setup and drawn under every page so that
        /// earlier text and pictures do not show through.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;
        /// <summary>
        /// Text drawn in small type at the tracking label position on each page.
        /// </summary>
        private string sTracking;
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// mainMenuForm and the other fields must be set before SetStandardWindowSettings and
		/// AddControlsAndCreateObjects, which read them.
		/// </summary>
		internal UpperArmBoltToCtrlArm_DetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, string sTrackingIncoming, bool bPosIncoming)
		{
			InitializeComponent();
            bPositive = bPosIncoming;
            mainMenuForm = mainMenuFormIncoming;
            sTracking = sTrackingIncoming;
			CallingZalriViaForm = zalriViaFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			AddControlsAndCreateObjects();
		}

        private void SetFontsPensAndBrushes()
        {
            TextFont = FontClass.Font_Regular_22f.AdjustToScreenSize();
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }
        /// <summary>
        /// Order matters here: fonts and buttons are set up before the background snapshot is
        /// cloned, and DrawText runs last because it needs the snapshot, the font, the brush and
        /// MessageBitmap. The first picture loaded here is replaced on the first DrawText. On
        /// OutOfMemoryException the user sees two message boxes, a garbage collection runs, and the
        /// method starts again from the top.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                iPicturesToDisplayTotal = 2;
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
                GC.Collect(); GC.WaitForPendingFinalizers();
                AddControlsAndCreateObjects();
            }        
        }
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);



            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            // Up and down are brought to the front of the z-order so they stay above the form's
            // other controls.
            UpButton.BringToFront();

            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();
        }
        /// <summary>
        /// Releases the buttons, the picture box, the current picture, the brush and the background
        /// snapshot, and detaches the three Pressed handlers. It then hands the form to
        /// UseFulDisposeMethods.CloseAndDispose, after which no member may be used.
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
        /// The calling form is only re-enabled, not shown or activated, before this form is
        /// disposed.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            CallingZalriViaForm.Enabled = true;
            DisposeAndClose();
        }
        /// <summary>
        /// Steps back one page and wraps from the first to the last: with 2 pages, index 1 becomes
        /// 0 and index 0 becomes 1.
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            if (iNumberToDisplay > 0) { iNumberToDisplay = iNumberToDisplay - 1; } else { iNumberToDisplay = iPicturesToDisplayTotal - 1; }
            DrawText();
        }
        /// <summary>
        /// Steps forward one page and wraps from the last to the first: with 2 pages, index 0
        /// becomes 1 and index 1 (or anything larger) becomes 0.
        /// </summary>
        private void DownButton_Pressed(object sender, EventArgs e)
        {            
            if (iNumberToDisplay >= (iPicturesToDisplayTotal - 1)) { iNumberToDisplay = 0; } else { iNumberToDisplay = iNumberToDisplay + 1; }
            DrawText();
        }
        /// <summary>
        /// Empty; all text on this form is drawn in DrawText instead of through labels.
        /// </summary>
        private void LabelSettings()
        {
        }  
        /// <summary>
        /// Repaints the whole page on each call. It restores the background snapshot and loads the
        /// picture for iNumberToDisplay. It then draws the heading at y 40, the counter, the
        /// picture through DrawDetailWindowPicture and the tracking text, and finally refreshes the
        /// picture box so the change appears.
        /// </summary>
        private void DrawText()
        {
            this.Graphics_ZalriViaForm.Clear(Color.Green);
            this.Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);
            Bitmap previousBitmap = MessageBitmap;
            // Only indexes 0 and 1 have cases; any other index keeps the previous picture and
            // heading.
            switch (iNumberToDisplay)
            {
                case 0:
                    if (bPositive) { MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.CTRL_X_Pluss_ZoomIn_398x400(); } else { MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.CTRL_X_Minus_ZoomIn_400x400(); }
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthUpperArmBoltToCtrlArm;
                    break;
                case 1:
                    if (bPositive) { MessageBitmap = PNGImageNamed.Arm_CTRL_X_Pluss_ZoomOut_370x400(); } else { MessageBitmap = PNGImageNamed.Arm_CTRL_X_Minus_ZoomOut_369x400(); }
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthUpperArmBoltToCtrlArm;
                    break;
            }
            // The old picture is released only when a different object took its place, so the
            // picture about to be drawn is not disposed here.
            if (previousBitmap != null && previousBitmap != MessageBitmap)
            {
                previousBitmap.Dispose();
            }
            this.Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
            // The counter is one-based: index 0 shows 1/2 and index 1 shows 2/2.
            this.Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString(), FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, this.Graphics_ZalriViaForm);
            // The tracking text is offset by the form's Location in the same way as a tracking
            // label.
            this.Graphics_ZalriViaForm.DrawString(sTracking, FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide + ((Control)this).Location.X, mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + ((Control)this).Location.Y);
            this.PictureBox_ZalriViaForm.Refresh();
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
            ((Control)this).ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "UpperArmBoltToCtrlArm_DetailsForm";
            this.Text = "UpperArmBoltToCtrlArm_DetailsForm";
            this.ResumeLayout(false);
        }
    }

    #region DetailsForm specific for ZOffset (BoomOff_Z). Same as the templeate above, but with different image
    /// <summary>
    /// Follows the same flow as the form above but has no plus/minus flag. Page one shows the
    /// lengthwise boom offset picture and page two the forward illustration, both under the
    /// Machine_LengthBoomOff_Z heading.
    /// </summary>
    internal class BoomOff_Z_DetailsForm : ZalriViaForm
    {
        private int iNumberToDisplay;
        private int iPicturesToDisplayTotal;
        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;
        private Bitmap MessageBitmap;
        private ZalriViaForm CallingZalriViaForm;
        private string sMessage;
        private Font TextFont;
        private Brush TextBrush;
        private Bitmap ConstantBackGroundToDrawOn;
        private string sTracking;
        private System.ComponentModel.IContainer components = null;
        internal BoomOff_Z_DetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, string sTrackingIncoming)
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
            TextFont = FontClass.Font_Regular_22f.AdjustToScreenSize();
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }
        /// <summary>
        /// Uses the same order as the form above: buttons before the background snapshot, and
        /// DrawText last. The same retry on OutOfMemoryException applies.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                iPicturesToDisplayTotal = 2;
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
                GC.Collect(); GC.WaitForPendingFinalizers();
                AddControlsAndCreateObjects();
            }
        }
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
        /// Re-enables the caller before this form is disposed.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            CallingZalriViaForm.Enabled = true;
            DisposeAndClose();
        }
        /// <summary>
        /// Wraps like the form above: with 2 pages, Up from index 0 goes to 1.
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            if (iNumberToDisplay > 0) { iNumberToDisplay = iNumberToDisplay - 1; } else { iNumberToDisplay = iPicturesToDisplayTotal - 1; }
            DrawText();
        }
        /// <summary>
        /// With 2 pages, Down from index 1 goes back to 0.
        /// </summary>
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            if (iNumberToDisplay >= (iPicturesToDisplayTotal - 1)) { iNumberToDisplay = 0; } else { iNumberToDisplay = iNumberToDisplay + 1; }
            DrawText();
        }
        private void LabelSettings()
        {
        }
        /// <summary>
        /// Each page restores the snapshot before drawing, so nothing of the previous page's
        /// picture or text is left behind.
        /// </summary>
        private void DrawText()
        {
            Graphics_ZalriViaForm.Clear(Color.Green);
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);
            Bitmap previousBitmap = MessageBitmap;
            switch (iNumberToDisplay)
            {
                case 0:
                    MessageBitmap = PNGImageNamed.BoomOffsetDetails_LengthWise_540x401();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z;
                    break;
                case 1:
                    MessageBitmap = PNGImageNamed.BoomOffset_Forward_Illustration_300x259();
                    sMessage = mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z;
                    break;
            }
            // Disposes the outgoing picture only if a different object replaced it.
            if (previousBitmap != null && previousBitmap != MessageBitmap)
            {
                previousBitmap.Dispose();
            }
            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
            Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + iPicturesToDisplayTotal.ToString(), FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);
            Graphics_ZalriViaForm.DrawString(sTracking, FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide + ((Control)this).Location.X, mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + ((Control)this).Location.Y);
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
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            ((Control)this).ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BoomOff_Z_DetailsForm";
            this.Text = "BoomOff_Z_DetailsForm";
            this.ResumeLayout(false);
        }
        #endregion DetailsForm specific for ZOffset (BoomOff_Z). Same as the templeate above, but with different image
    }
}
