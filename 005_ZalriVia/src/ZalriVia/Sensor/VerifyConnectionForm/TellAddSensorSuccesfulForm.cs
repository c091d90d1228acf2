/*
 * Shows a window saying a sensor was added, drawn onto the form's own bitmap over the main menu's
 * background image. The constructor stores the main form, serial number and verifying form, then
 * builds the window: standard window settings, an OK button, a timer that keeps the window in
 * front, and one drawing pass. Pressing OK releases the button, picture box and timer handler and
 * shows the verifying form again. bDrawing is set while drawing or raising the window, and closing
 * waits for it to clear.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZalriVia.GraphicClasses;

namespace ZalriVia.Sensor.VerifyConnectionForm
{
    class TellAddSensorSuccesfulForm : ZalriViaForm
    {
        private IContainer components;

        /// <summary>
        /// Ticks every 1500 ms only to bring this window back to the front.
        /// </summary>
        private System.Windows.Forms.Timer windowsFormsTimer;
        private string sSerialNumber;
        private VerifyingRadioConnectionForm verConForm;
        private PictureBoxButton OKButton;
        /// <summary>
        /// Starts true and stays true until the first DrawScreen ends.
        /// </summary>
        bool bDrawing = true;

        #region Form Dispose code
        /// <summary>
        /// components is not set in this class, so only base.Dispose takes effect unless it is
        /// filled elsewhere.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);

            this.Name = "TellAddSensorSuccesfulForm";
            this.Text = "TellAddSensorSuccesfulForm";

            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// mainMenuForm must be set before AddControlsAndCreateObjects, because every step there
        /// reads it.
        /// </summary>
        internal TellAddSensorSuccesfulForm(MainMenuForm mainMenuFormIncoming, 
            string sSerialNumberIncoming, VerifyingRadioConnectionForm verConFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sSerialNumber = sSerialNumberIncoming;
            verConForm = verConFormIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Window settings come first, then the button, then the timer, and the drawing comes last.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                #region Forms Optinos Tracking Tmer

                //forms tracking timer
                windowsFormsTimer = new System.Windows.Forms.Timer();
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                // 1500 ms between ticks, so the window is raised about every one and a half
                // seconds.
                windowsFormsTimer.Interval = 1500;
                windowsFormsTimer.Enabled = true;

                #endregion
                DrawScreen();
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException the form picture box is disposed, a garbage collection
                // runs and is waited on, and the whole method is called again recursively.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                this.AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }
        /// <summary>
        /// The timer is turned off first so no new tick sets bDrawing. The empty loop then spins
        /// until bDrawing is false.
        /// </summary>
        internal override void DisposeAndClose()
        {
            windowsFormsTimer.Enabled = false;
            do
            {
            } while (bDrawing);

            if (OKButton != null) { OKButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            // The verifying form is made visible again, since this window stands in front of it.
            if (verConForm != null) { verConForm.Visible = true; }
            // Handlers are detached with new delegates for the same methods, and C# removes those
            // as equal to the ones attached.
            if (windowsFormsTimer != null) { windowsFormsTimer.Tick -= new System.EventHandler(windowsFormsTimer_Tick); }
            if (OKButton != null) { OKButton.Pressed -= new EventHandler(OKButton_Pressed); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (OKButton != null) { OKButton.Dispose(); }

            // The final close and release go through UseFulDisposeMethods.CloseAndDispose.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            DisposeAndClose();
        }

        /// <summary>
        /// The raise is wrapped in bDrawing so a close waits for it to finish.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            bDrawing = true;
            this.BringToFront();
            bDrawing = false;
        }
        /// <summary>
        /// The whole background bitmap is scaled to fill the form bitmap, for example 1024×768
        /// source pixels into the full form bitmap.
        /// </summary>
        private void DrawScreen()
        {
            bDrawing = true;
            //this Graphic drawing
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, Bitmap_ZalriViaForm.Width,
                Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width,
                    mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);
            
            // The success text is wrapped inside a 600×400 rectangle at (20,20), with font and
            // rectangle both scaled by SizeAndLocationClass to the screen.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_SensorSuccesfullyAdded, 
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), 
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 20, 600, 400)));
            
            // Drawing goes only to the bitmap, so the picture box must be refreshed for it to
            // show.
            PictureBox_ZalriViaForm.Refresh();
            bDrawing = false;
        }
        
    }
}
