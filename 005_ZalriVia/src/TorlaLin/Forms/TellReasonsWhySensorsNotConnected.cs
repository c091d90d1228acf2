/*
 * Shows a screen that lists possible reasons why sensors are not connected, drawn over the main
 * menu's background bitmap, with an OK button that closes it. The constructor stores the main menu
 * and the calling form, then AddControlsAndCreateObjects applies the standard window settings,
 * creates the OK button, starts a 1.5 second timer and draws the screen once. The bDrawing flag is
 * shared by DrawScreen, the timer tick and DisposeAndClose, which stops the timer and waits for
 * the flag to clear before disposing anything. Pressing OK re-enables the calling form, and
 * closing makes it visible again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia;
namespace TorlaLin.Forms
{
    public class TellReasonsWhySensorsNotConnected : ZalriViaForm
    {

        /// <summary>
        /// Fires every 1500 ms to bring this form back to the front, so it stays above other
        /// windows while it is open.
        /// </summary>
        private System.Windows.Forms.Timer windowsFormsTimer;
        private ZalriViaForm zalriViaForm;
        private TorlaLin.Controls.PictureBoxButton OKButton;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts true and becomes false only at the end of DrawScreen or a tick, so
        /// DisposeAndClose cannot get past its wait until at least one of them has finished.
        /// </summary>
        private bool bDrawing = true;
        /// <summary>
        /// Limits the out-of-memory recovery to a single retry, so a second failure reaches the
        /// caller instead of recursing again.
        /// </summary>
        private bool bRetriedAfterOutOfMemory = false;

        public TellReasonsWhySensorsNotConnected(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, ZalriViaForm verConFormIncoming)
        {
            InitializeComponent();
            // Must be assigned before AddControlsAndCreateObjects, because that method and
            // DrawScreen read the window helpers, button factory, text strings, colours and
            // background bitmap from the main menu.
            mainMenuForm = mainMenuFormIncoming;
            zalriViaForm = verConFormIncoming;

            AddControlsAndCreateObjects();
        }
        public override void AddControlsAndCreateObjects()
        {
            try
            {

                // Window settings are applied first, so the bitmap and graphics that DrawScreen
                // uses are ready when it runs at the end of this method.
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                // Initialize and set up windowsFormsTimer
                this.windowsFormsTimer = new System.Windows.Forms.Timer();
                this.windowsFormsTimer.Tick += new System.EventHandler(this.windowsFormsTimer_Tick);
                this.windowsFormsTimer.Interval = 1500;
                this.windowsFormsTimer.Enabled = true;

                // draw the entire screen for the first
                DrawScreen();
            }
            catch (OutOfMemoryException ex)
            {
                // On a second OutOfMemoryException the flag is already set, so the exception is
                // rethrown unchanged.
                if (bRetriedAfterOutOfMemory) throw;
                bRetriedAfterOutOfMemory = true;
                // The Bitmap object used for double buffering cannot be disposed of
                // very well in code, so Garbage Collection calls are used to dispose
                // of it when an exception is encountered for the first time.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                // Disposing the picture box before collecting lets its double-buffer bitmap be
                // reclaimed before the whole setup runs again.
                this.PictureBox_ZalriViaForm.Dispose();
                System.GC.Collect();
                // Waiting for finalizers ensures that memory released by finalizers is freed
                // before the retry allocates again.
                System.GC.WaitForPendingFinalizers();
                ex.ToString();
                this.AddControlsAndCreateObjects();

            }
        }
        private void ButtonSettings()
        {
            this.OKButton = this.mainMenuForm.gmc.buttonMet.GetOKButton(this.mainMenuForm, this, this.mainMenuForm.allTextStrings.Navigation_OK);
            this.OKButton.Pressed += OKButton_Pressed;

        }
        public override void DisposeAndClose()
        {
            // The timer is disabled first, so no later tick can set bDrawing while the loop below
            // waits.
            this.windowsFormsTimer.Enabled = false;
            // Busy-waits with no sleep until any drawing or tick in progress has cleared bDrawing.
            do
            {
                // Wait for bDrawing = false;
            }
            while (bDrawing);

            if (OKButton != null) {
                OKButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (zalriViaForm != null)
            {
                // Hands the screen back to the form that opened this one.
                zalriViaForm.Visible = true;
            }

            if (this.windowsFormsTimer != null)
            {
                this.windowsFormsTimer.Tick -= new System.EventHandler(this.windowsFormsTimer_Tick);
            }

            if (this.OKButton != null)
            {
                this.OKButton.Pressed -= OKButton_Pressed;
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.OKButton != null)
            {
                this.OKButton.Dispose();
            }

            // Performs the final close and dispose of this form once its own resources are
            // released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            // The calling form is re-enabled before this form closes, so it can take input as soon
            // as it becomes visible.
            zalriViaForm.Enabled = true;
            this.DisposeAndClose();
        }

        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            // The flag is raised around BringToFront so that DisposeAndClose waits out a tick that
            // is in progress.
            bDrawing = true;
            BringToFront();
            bDrawing = false;
        }

        private void DrawScreen()
        {
            bDrawing = true;

            // draw the backGround image in the PictureBox
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                                                                         new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                                                                         GraphicsUnit.Pixel);

            // Each text block uses a 600x400 design rectangle, scaled by AdjustToScreenSize. The
            // top edges are at 20 for the heading, 80 for the intro line, and 120, 160 and 200 for
            // the reasons, a 40-unit step between lines.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_SensorWithoutConnection, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 20, 600, 400)));

            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_PossibleReasons, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 80f, 600, 400)));

            // The list numbers are fixed prefixes in front of the localized reason strings.
            Graphics_ZalriViaForm.DrawString("1. " + mainMenuForm.allTextStrings.Sensor_NewSensorNoBattr, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 120, 600, 400)));
            Graphics_ZalriViaForm.DrawString("2. " + mainMenuForm.allTextStrings.Sensor_IsOutOfReach, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 160, 600, 400)));
            Graphics_ZalriViaForm.DrawString("3. " + mainMenuForm.allTextStrings.Sensor_IsBroken, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 200, 600, 400)));
            // Display the image on the screen
            PictureBox_ZalriViaForm.Refresh();

            // The flag is cleared only after Refresh has pushed the finished bitmap to the screen.
            bDrawing = false;
        }

        // **************************************************************************
        // Autogenerated code ahead (before InitializeComponent method)
        // **************************************************************************
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only during explicit disposal and only if one
            // exists, then lets the base form release its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            // TellReasonsWhySensorsNotConnected
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "TellReasonsWhySensorsNotConnected";
            this.Text = "TellReasonsWhySensorsNotConnected";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
