/*
 * Shows a fixed screen listing three possible reasons why a sensor has no connection, with one OK
 * button that re-enables the form passed in and closes this one. AddControlsAndCreateObjects
 * applies window settings, creates the button, starts a 1.5-second timer and draws the screen once
 * onto the base form's bitmap. The timer tick only brings the form to the front again. The
 * bDrawing flag is raised around each draw and each tick, and DisposeAndClose waits on it before
 * releasing controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;


namespace ZalriVia
{
    /// <summary>
    /// Summary description for TellReasonsWhySensorsNotConnected.
    /// </summary> 
    internal class TellReasonsWhySensorsNotConnected : ZalriViaForm
    {
        //
        // Designer
        private System.ComponentModel.IContainer components = null;
        ////
        #region Objects
        // The windows form Timer
        private Timer windowsFormsTimer = null;
        //// ZalriViaForm
        private ZalriViaForm zalriViaForm;
        #endregion

        #region Buttons
        /// <summary>
        /// Created in ButtonSettings; DisposeAndClose unhooks and disposes it.
        /// </summary>
        private GraphicClasses.PictureBoxButton OKButton;
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "TellReasonsWhySensorsNotConnected";
            this.Text = "TellReasonsWhySensorsNotConnected";
            this.ResumeLayout(false);

        }

        #endregion
        //
        bool bDrawing = true;
        /// <summary>
        /// Bounds the OutOfMemoryException recovery to a single retry for the life of this form.
        /// </summary>
        private bool bRetriedAfterOutOfMemory = false;
        internal TellReasonsWhySensorsNotConnected(MainMenuForm mainMenuFormIncoming
            , ZalriViaForm verConFormIncoming)
        {
            InitializeComponent();
            //
            mainMenuForm = mainMenuFormIncoming;
            // Kept so OK can re-enable it and DisposeAndClose can make it visible again.
            this.zalriViaForm = verConFormIncoming;
            //
            AddControlsAndCreateObjects();
        }
        //
        internal override void AddControlsAndCreateObjects()
        {
            // On OutOfMemoryException the picture box is disposed, memory is collected and setup
            // starts again once; that retry shows two message boxes, and a second failure is passed on.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();

                // Create an instance of a timer that updates the screen.
                windowsFormsTimer = new System.Windows.Forms.Timer();
                windowsFormsTimer.Tick += new System.EventHandler(windowsFormsTimer_Tick);
                // With this interval the tick calls BringToFront, so the form is pulled to the
                // front every 1.5 seconds.
                windowsFormsTimer.Interval = 1500;
                windowsFormsTimer.Enabled = true;

                // Drawn once here; the ticks do not redraw the text.
                DrawScreen();
            }
            catch (OutOfMemoryException ex)
            {
                // throw; rethrows the second exception with its original stack trace.
                if (bRetriedAfterOutOfMemory) throw;
                bRetriedAfterOutOfMemory = true;
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                // The base picture box is disposed before collection so its resources can be
                // released.
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                // Waiting for finalizers lets objects queued for finalization finish before setup
                // is retried.
                GC.WaitForPendingFinalizers();
                ex.ToString();
                // Calls itself once more; the flag set above stops a further recursion.
                AddControlsAndCreateObjects();
            }
        }
        //
        private void ButtonSettings()
        {
            // The button text comes from the shared text strings and the press handler closes the
            // form.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }
        //
        internal override void DisposeAndClose()
        {
            //// Stop the timer
            windowsFormsTimer.Enabled = false;
            // Spins without sleeping until bDrawing is false; DrawScreen and the tick clear it at
            // their end.
            do
            {
                //// Wait for drawing to end
            } while (bDrawing);
            //
            //// Remove eventhandlers from program buttons
            if (OKButton != null) OKButton.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            ////
            //// Set focus back on the parrent form
            if (zalriViaForm != null) zalriViaForm.Visible = true;
            //
            if (windowsFormsTimer != null) windowsFormsTimer.Tick -= new System.EventHandler(windowsFormsTimer_Tick);
            // Handlers are removed with new delegate instances, which still match because
            // delegates compare by target and method.
            if (OKButton != null) OKButton.Pressed -= new EventHandler(OKButton_Pressed);
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (OKButton != null) OKButton.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        private void OKButton_Pressed(object sender, System.EventArgs e)
        {
            // The form passed in is re-enabled here; DisposeAndClose only makes it visible.
            zalriViaForm.Enabled = true;
            DisposeAndClose();
        }
        //
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            // The flag wraps BringToFront so DisposeAndClose does not proceed mid-tick.
            bDrawing = true;
            BringToFront();
            bDrawing = false;
        }
        //
        //
        // DrawScreen
        private void DrawScreen()
        {
            // Raised first so DisposeAndClose waits while the screen is painted.
            bDrawing = true;
            // Draw the main menu button sketches.
            Graphics_ZalriViaForm.DrawImage(
                mainMenuForm.UnDisturbed_BackGroundBitmap,
                new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                GraphicsUnit.Pixel);
            // The heading goes at (20, 20) in a 20 pt font over the background drawn above; every
            // rectangle passes through AdjustToScreenSize.
            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.allTextStrings.Sensor_SensorWithoutConnection,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 20, 600, 400)));

            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.allTextStrings.Sensor_PossibleReasons,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 80, 600, 400)));
            // The three reasons sit 40 units apart at y 120, 160 and 200 before screen scaling,
            // below the 16 pt intro at y 80.
            Graphics_ZalriViaForm.DrawString(
                "1. " + mainMenuForm.allTextStrings.Sensor_NewSensorNoBattr,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 120, 600, 400)));
            Graphics_ZalriViaForm.DrawString(
                "2. " + mainMenuForm.allTextStrings.Sensor_IsOutOfReach,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 160, 600, 400)));
            Graphics_ZalriViaForm.DrawString(
                "3. " + mainMenuForm.allTextStrings.Sensor_IsBroken,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 200, 600, 400)));
            //// Refresh the form property picturebox
            PictureBox_ZalriViaForm.Refresh();
            // Cleared only after Refresh so DisposeAndClose also waits through the repaint.
            bDrawing = false;
        }
    }
}
