/*
 * Shows a bucket view rendered by DrawImageClass in RefBucket mode and lets the user change its
 * zoom offset for the current bucket, saving every accepted step at once under that bucket through
 * mainMenuForm.ex. Each zoom press changes iScreenAdjustPixel by a screen-scaled step of 5, stores
 * it, then disposes and recreates the DrawImageClass and redraws; the big-view toggle set by
 * tapping the view is held in this form's bBigBucketView so it can be reapplied to the new
 * instance. bDraw is cleared during a redraw and the zoom handlers ignore presses while it is
 * false. Back returns to TwoDGraphicSettingsForm with the index this form was given.
 */
using System;
using System.Windows.Forms;

using TorlaLin.Forms;
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System.Drawing;
using TorlaLin.Enums;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
    public class ZoomBucketForm : ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton ZoomPlussButton;
        private TorlaLin.Controls.PictureBoxButton ZoomMinusButton;
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        private TorlaLin.Controls.PictureBoxButton BackButton;
        /// <summary>
        /// Handed back to TwoDGraphicSettingsForm when Back is pressed.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;
        /// <summary>
        /// False only while DrawScreen is replacing and repainting the image; zoom presses are
        /// ignored then.
        /// </summary>
        private bool bDraw = true;
        private ZalriVia.DrawingClasses.DrawImageClass drawImageClass;

        /// <summary>
        /// Zoom offset in pixels for the current bucket, loaded in the constructor and changed in
        /// steps of AdjustToScreenSize(5, false).
        /// </summary>
        private int iScreenAdjustPixel;
        /// <summary>
        /// The form's own copy of the big-view flag, reapplied to each DrawImageClass recreated by
        /// a zoom press.
        /// </summary>
        private bool bBigBucketView;

        public ZoomBucketForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            // Read before AddControlsAndCreateObjects; keyed by ReadCurrentBucket so each bucket
            // keeps its own offset.
            iScreenAdjustPixel = mainMenuForm.ex.ReadZoomAdjustMent(mainMenuForm.ex.ReadCurrentBucket());
            topLevelDiggingModeEnum = topLevelDiggingModeIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                // Sized to the full screen resolution; it must exist before DrawScreen and before
                // the MouseUp handler, which both read it.
                drawImageClass = new ZalriVia.DrawingClasses.DrawImageClass(new System.Drawing.Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);
                DrawScreen();
                PictureBox_ZalriViaForm.MouseUp += PictureBox_ZalriViaForm_MouseUp;
            }
            catch (OutOfMemoryException outOfMemEx)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                outOfMemEx.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// A tap inside OriginalBucketViewSize flips the big-view flag on both drawImageClass and
        /// this form and sets bRecalcBucketView; every MouseUp redraws, including taps outside that
        /// rectangle.
        /// </summary>
        private void PictureBox_ZalriViaForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (UsefulBoolMethods.InsideRectangle(e.X, e.Y, drawImageClass.OriginalBucketViewSize))
            {
                if (drawImageClass.bBigBucketView)
                {
                    drawImageClass.bBigBucketView = false;
                    bBigBucketView = false;
                }
                else
                {
                    drawImageClass.bBigBucketView = true;
                    bBigBucketView = true;
                }
                drawImageClass.bRecalcBucketView = true;
            }
            DrawScreen();
        }

        /// <summary>
        /// Refresh repaints at once, so bDraw is back to true only after the new image is on
        /// screen.
        /// </summary>
        private void DrawScreen()
        {
            bDraw = false;
            PictureBox_ZalriViaForm.Image = drawImageClass.ReturnBucketView();
            PictureBox_ZalriViaForm.Refresh();
            bDraw = true;
        }

        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            // Plus sits in the right-bottom button slot (1, 3) and minus in (1, 2), both
            // image-only with empty text.
            ZoomPlussButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ImageFileRetriever.ZoomPluss(), "");
            ZoomPlussButton.Pressed += new EventHandler(ZoomPlussButton_Pressed);
            ZoomMinusButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), ImageFileRetriever.ZoomMinus(), "");
            ZoomMinusButton.Pressed += new EventHandler(ZoomMinusButton_Pressed);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            TwoDGraphicSettingsForm form = new TwoDGraphicSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett);
            form.Visible = true;
            form.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// No upper limit is checked; for example with a step of 5 an offset of 10 becomes 15, is
        /// stored for the current bucket, and the view is rebuilt.
        /// </summary>
        private void ZoomPlussButton_Pressed(object sender, EventArgs e)
        {
            if (bDraw)
            {
                iScreenAdjustPixel = iScreenAdjustPixel + SizeAndLocationClass.AdjustToScreenSize(5, false);

                mainMenuForm.ex.StoreZoomAdjustMent(mainMenuForm.ex.ReadCurrentBucket(), iScreenAdjustPixel);
                if (drawImageClass != null) { drawImageClass.Dispose(); }
               // A new instance is created rather than reused; the big-view state is then restored
               // from bBigBucketView and a recalculation requested.
               drawImageClass = new ZalriVia.DrawingClasses.DrawImageClass(new System.Drawing.Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);
                if (bBigBucketView)
                {
                    drawImageClass.bBigBucketView = true;
                    drawImageClass.bRecalcBucketView = true;
                }
                DrawScreen();
            }
        }

        private void ZoomMinusButton_Pressed(object sender, EventArgs e)
        {
            if (bDraw)
            {
                // The step is taken first and undone below if it makes the view too small.
                iScreenAdjustPixel = iScreenAdjustPixel - SizeAndLocationClass.AdjustToScreenSize(5, false);

                // Rejects the step when MeterEqualsPixelsBucketView plus the offset falls under a
                // scaled 2; taking the scaled values as 5 and 2, with 40 and an offset of -35
                // stepping to -40 this gives 0, below 2, so the offset goes back to -35 and
                // nothing is stored or redrawn.
                if ((drawImageClass.updateExcavator.MeterEqualsPixelsBucketView + iScreenAdjustPixel) < SizeAndLocationClass.AdjustToScreenSize(2, false))
                {
                    iScreenAdjustPixel = iScreenAdjustPixel + SizeAndLocationClass.AdjustToScreenSize(5, false);
                }
                else
                {
                    // Only an accepted step is stored and triggers the rebuild and redraw.
                    mainMenuForm.ex.StoreZoomAdjustMent(mainMenuForm.ex.ReadCurrentBucket(), iScreenAdjustPixel);
                    if (drawImageClass != null) { drawImageClass.Dispose(); }
                    drawImageClass = new ZalriVia.DrawingClasses.DrawImageClass(new System.Drawing.Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);
                    if (bBigBucketView)
                    {
                        drawImageClass.bBigBucketView = true;
                        drawImageClass.bRecalcBucketView = true;
                    }
                    DrawScreen();
                }
            }
        }

        /// <summary>
        /// Detaches MouseUp and the three Pressed handlers, disposes the drawing object and the
        /// three buttons, and closes the form; null checks cover objects not yet created.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (ZoomPlussButton != null) { ZoomPlussButton.Dispose(); }
            if (ZoomMinusButton != null) { ZoomMinusButton.Dispose(); }
            PictureBox_ZalriViaForm.MouseUp -= PictureBox_ZalriViaForm_MouseUp;
            if (drawImageClass != null) { drawImageClass.Dispose(); }

            if (BackButton != null) { BackButton.Dispose(); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (ZoomPlussButton != null) { ZoomPlussButton.Pressed -= new EventHandler(ZoomPlussButton_Pressed); }
            if (ZoomMinusButton != null) { ZoomMinusButton.Pressed -= new EventHandler(ZoomMinusButton_Pressed); }

            if (ZoomPlussButton != null) { ZoomPlussButton.Dispose(); }
            if (ZoomMinusButton != null) { ZoomMinusButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        private System.ComponentModel.IContainer components = null;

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
            // 
            // ZoomBucketForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ZoomBucketForm";
            this.Text = "ZoomBucketForm";
            this.ResumeLayout(false);

        }
    }
}
