/*
 * Shows four captioned pictures about placing a tilt sensor, two for the forward direction and two
 * for sideways, one at a time. Up and Down step through them in a loop, and Back returns to the
 * form that opened it. After setup, a clone of the form bitmap is kept as a clean background. Each
 * page is drawn by clearing the surface, copying that background back, then drawing the picture,
 * caption, page counter and tracking text. The message bitmap is replaced on every page and the
 * previous one disposed.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;

using ZalriVia.Presentation.Components;
using System.Drawing.Drawing2D;

namespace TorlaLin.Forms.Sensor.DetailWindows
{
    public class TiltSensorPlacementDetailsForm : ZalriViaForm
    {
        /// <summary>
        /// iNumberToDisplay is the zero-based page shown and starts at 0; both buttons wrap, so it
        /// stays within 0 to iPicturesToDisplayTotal - 1.
        /// </summary>
        private int iNumberToDisplay; private int iPicturesToDisplayTotal;
        private PictureBoxButton UpButton; private PictureBoxButton DownButton; private PictureBoxButton BackButton;
        /// <summary>
        /// CallingZalriViaForm is re-enabled when Back is pressed; MessageBitmap is disposed
        /// whenever it is replaced or the form closes.
        /// </summary>
        private Bitmap MessageBitmap; private ZalriViaForm CallingZalriViaForm;
        private string sMessage; private Font TextFont; private Brush TextBrush;
        /// <summary>
        /// Copy of the form bitmap taken once during setup, before any page is drawn, so every
        /// redraw starts from the same background.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;
        private string sTracking;

        public TiltSensorPlacementDetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, string sTrackingIncoming)
        {
            this.InitializeComponent(); mainMenuForm = mainMenuFormIncoming; sTracking = sTrackingIncoming;
            this.CallingZalriViaForm = zalriViaFormIncoming;
            // Standard window settings are applied before AddControlsAndCreateObjects draws
            // anything.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }


        private void SetFontsPensAndBrushes()
        {
            // Font and brush are made once and reused for every caption DrawText writes.
            this.TextFont = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_22f);
            this.TextBrush = new SolidBrush(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite);
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                iPicturesToDisplayTotal = 4;
                // This first picture and message are replaced by page 0 as soon as DrawText runs
                // below, which disposes this bitmap unless the same object comes back.
                this.MessageBitmap = ImageFileRetriever.FirstLaserLengt540x395();
                sMessage = mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__FirstLength;
                SetFontsPensAndBrushes(); ButtonSettings(); LabelSettings();
                // The clone must be taken after setup and before DrawText, since DrawText copies
                // it back as the clean background for every page.
                this.ConstantBackGroundToDrawOn = (Bitmap)this.Bitmap_ZalriViaForm.Clone();
                DrawText();
            }
            catch (OutOfMemoryException OOMexc)
            {
                // On running out of memory the heap size is shown, a full collection runs and
                // setup is retried by recursion.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect(); GC.WaitForPendingFinalizers(); OOMexc.ToString(); AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this); BackButton.Pressed += new EventHandler(BackButton_Pressed);
            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this); UpButton.Pressed += new EventHandler(UpButton_Pressed); UpButton.BringToFront();
            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this); DownButton.Pressed += new EventHandler(DownButton_Pressed); DownButton.BringToFront();
        }

        public override void DisposeAndClose()
        {
            //Tidy up
            if (this.UpButton != null) { this.UpButton.Dispose(); } if (this.DownButton != null) { this.DownButton.Dispose(); }
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); } if (this.BackButton != null) { this.BackButton.Dispose(); }
            if (this.MessageBitmap != null) { this.MessageBitmap.Dispose(); }
            if (this.TextBrush != null) { this.TextBrush.Dispose(); }
            if (this.ConstantBackGroundToDrawOn != null) { this.ConstantBackGroundToDrawOn.Dispose(); }
            if (BackButton != null) { this.BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (UpButton != null) { this.UpButton.Pressed -= new EventHandler(UpButton_Pressed); }
            if (DownButton != null) { this.DownButton.Pressed -= new EventHandler(DownButton_Pressed); }
            if (this.UpButton != null) { this.UpButton.Dispose(); }
            if (this.DownButton != null) { this.DownButton.Dispose(); }
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (this.BackButton != null) { this.BackButton.Dispose(); }
            if (this.MessageBitmap != null) { this.MessageBitmap.Dispose(); }
            if (this.TextBrush != null) { this.TextBrush.Dispose(); }
            if (this.ConstantBackGroundToDrawOn != null) { this.ConstantBackGroundToDrawOn.Dispose(); }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }


        
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // This form is disabled and the calling form re-enabled before this one is disposed
            // and closed.
            this.Enabled = false; CallingZalriViaForm.Enabled = true; DisposeAndClose();
        }

        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // Up steps back one page and wraps from the first to the last, e.g. from index 0 to 3.
            if (iNumberToDisplay > 0) { iNumberToDisplay--; }
            else { iNumberToDisplay = iPicturesToDisplayTotal -1; }
            DrawText();
        }
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Down steps forward and wraps from the last page to the first, e.g. from index 3 to
            // 0.
            if (iNumberToDisplay >= iPicturesToDisplayTotal - 1) { iNumberToDisplay = 0; }
            else { iNumberToDisplay++; }
            DrawText();
        }

        private void LabelSettings()
        {
        }

        private void DrawText()
        {
            //clear it all
            this.Graphics_ZalriViaForm.Clear(Color.Green);
            // Copying the saved background over the cleared surface removes everything drawn for
            // the previous page.
            this.Graphics_ZalriViaForm.DrawImage(this.ConstantBackGroundToDrawOn, 0, 0);

            // The old bitmap is held so it can be disposed once the new picture is loaded; the
            // ReferenceEquals check keeps the bitmap from being disposed if the same object is
            // returned again.
            Bitmap previousBitmap = this.MessageBitmap;
            // Pages 0 and 1 carry the forward caption and pages 2 and 3 the sideways caption; any
            // other index would keep the previous picture and message.
            switch (iNumberToDisplay)
            {
                //forward
                case 0:
                    this.MessageBitmap = ImageFileRetriever.RB_SM_TW_F_448x400();
                    sMessage = mainMenuForm.allTextStrings.Sensor_Forward;
                    break;
                case 1:
                    this.MessageBitmap = ImageFileRetriever.RB_SM_CV_U_400x400();
                    sMessage = mainMenuForm.allTextStrings.Sensor_Forward;
                    break;
                //Sideways
                case 2:
                    this.MessageBitmap = ImageFileRetriever.RB_SM_CV_SW_400x400();
                    sMessage = mainMenuForm.allTextStrings.Sensor_Sideways;
                    break;
                case 3:
                    this.MessageBitmap = ImageFileRetriever.RT_SM_TW_Sw_448x400();
                    sMessage = mainMenuForm.allTextStrings.Sensor_Sideways;
                    break;
            }
            if (previousBitmap != null && !ReferenceEquals(previousBitmap, this.MessageBitmap)) { previousBitmap.Dispose(); }
            Graphics_ZalriViaForm.DrawString(this.sMessage, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
            // The page counter is one-based, e.g. index 2 shows 3/4, drawn at (580, 30) without
            // scaling.
            Graphics_ZalriViaForm.DrawString(ZalriVia.ZalriVia_ConvertClass.ToString(this.iNumberToDisplay+1) + "/" + iPicturesToDisplayTotal.ToString(), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);
            
            //draw picture
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(this.MessageBitmap, this.Graphics_ZalriViaForm);
            //draw text
            Graphics_ZalriViaForm.DrawString(sTracking, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
    (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
            // Refresh puts the finished page on screen.
            this.PictureBox_ZalriViaForm.Refresh();
        }
        #region Component Designer generated code


        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TiltSensorPlacementDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0F, 96.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "TiltSensorPlacementDetailsForm";
            this.Text = "TiltSensorPlacementDetailsForm";
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
