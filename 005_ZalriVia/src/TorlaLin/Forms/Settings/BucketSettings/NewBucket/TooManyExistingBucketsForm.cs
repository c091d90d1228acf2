/*
 * Shows a screen telling the user that too many buckets already exist, with an OK button as its
 * only control. The constructor runs the designer setup, keeps the main menu form, then builds the
 * screen: standard window settings, the OK button, and two strings drawn straight onto the form's
 * graphics. Pressing OK runs DisposeAndClose, which releases the picture box and button, detaches
 * the handler and closes the form through a shared helper.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;

namespace TorlaLin.Forms.Settings.BucketSettings.NewBucket
{
    public class TooManyExistingBucketsForm : ZalriViaForm
    {
        private PictureBoxButton OKButton;
        private IContainer components;

        /// <summary>
        /// Create a new screen telling the user that too many buckets already exist.
        /// </summary>
        public TooManyExistingBucketsForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            // This must be set before AddControlsAndCreateObjects, because the window settings,
            // button and drawn text all read helpers, strings and colours from the main menu form.
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException o)
            {
                // On running out of memory, two message boxes report the problem and the current
                // memory usage. The picture box and button are disposed, a full collection runs
                // and waits for finalizers, and then this method calls itself again to rebuild the
                // screen.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                OKButton.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                o.ToString();
                AddControlsAndCreateObjects();
            }
        }
        #region LabelSettings

        /// <summary>
        /// Creates the labels for this form. 
        /// </summary>
        private void LabelSettings()
        {
            // Writes the title, and what mode ZalriVia is currently in...
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            // Writes the instructions for this step...
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.BucketWizard_TooManyBuckets, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80f);
        }
        #endregion

        #region Button Logic
        /// <summary>
        /// Click the OKButton to dump this form, and return to the previous form.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            DisposeAndClose();
        }

        /// <summary>
        /// Disposes all Controls, and Objects used on this form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (OKButton != null)
                OKButton.Dispose();

            // Detaching the handler means the disposed button no longer calls back into this form.
            if (OKButton != null)
                OKButton.Pressed -= OKButton_Pressed;

            // Private fields
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (OKButton != null)
                OKButton.Dispose();

            // The shared helper is the last step, run after this form's own controls are released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region Button Settings
        /// <summary>
        /// Set the settings for the various buttons.
        /// </summary>
        private void ButtonSettings()
        {
            // The button is built by the shared button methods, with this form as its host and the
            // localized OK text. The handler added on the next line is removed again in
            // DisposeAndClose.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += OKButton_Pressed;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer components container is released only on an explicit dispose, not from
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Uses DPI scaling at 96 dpi, a 638 by 455 client area, and scrolling enabled. Layout is
        /// suspended while these values are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TooManyExistingBucketsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "TooManyExistingBucketsForm";
            this.Text = "TooManyExistingBucketsForm";
            this.ResumeLayout(false);

        }
    }
}
