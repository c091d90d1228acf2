/*
 * Shows a notice window that draws the current machine mode and the BucketWizard_TooManyBuckets
 * text, with one OK button that closes it. The constructor runs the designer setup, stores the
 * main menu form that every later step reads strings, colours and helper objects from, and then
 * builds the window. Building applies the standard window settings, creates the button and draws
 * the text straight onto the form's graphics instead of using label controls. Pressing OK detaches
 * the button handler, disposes the picture box and button, and passes the form to the shared
 * close-and-dispose helper.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.ProgramSettings.Graphics;

namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucket
{
    internal class TooManyExistingBucketsForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        /// <summary>
        /// Designer container; nothing in InitializeComponent assigns it, so it stays null here and
        /// Dispose goes straight to the base call.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        /// This method is required for Windows Mobile Designer support.
        /// Do not change the method contents inside the source code editor.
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
        #endregion



        /// <summary>
        /// Assigned in ButtonSettings and null until then, which is why DisposeAndClose checks it
        /// before each use.
        /// </summary>
        PictureBoxButton OKButton;


        // Constructor
        internal TooManyExistingBucketsForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            // mainMenuForm must be set before AddControlsAndCreateObjects, because every step in
            // it reads through this field.
            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Settings for window and this object
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // Buttons
                ButtonSettings();

                // Labels
                LabelSettings();
            }
            catch (OutOfMemoryException myError)
            {
                // On OutOfMemoryException the user sees the memory in use before collection, then
                // the picture box and OK button are released, a full collection runs and waits for
                // pending finalizers, and setup starts again by calling this method.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();
                OKButton.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();

                string sFoo;
                sFoo = myError.ToString();

                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Displays the text
        /// </summary>
        private void LabelSettings()
        {
            // The mode string is drawn at the form's screen position plus the tracking offsets
            // from graphicParameters. The notice text below it uses the larger Font_Regular_16f
            // font and a fixed y of 80.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.BucketWizard_TooManyBuckets, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80);
        }

        #region OK Button pressed
        /// <summary>
        /// OK button pressed
        /// </summary>
        private void OKButton_Pressed(object sender, System.EventArgs e)
        {
            // Closing is the only action; nothing is saved or handed back to the caller.
            DisposeAndClose();
            return;
        }
        #endregion
        
        /// <summary>
        /// Removing a new EventHandler built from the same method on the same form detaches the
        /// handler added in ButtonSettings. The shared helper is called last, after the controls it
        /// would otherwise still reference are disposed.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Pressed -= new EventHandler(OKButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }

            //Clean Up Class
            UseFulDisposeMethods.CloseAndDispose(this);
        }


        /// <summary>
        /// Button settings
        /// </summary>
        private void ButtonSettings()
        {
            // The helper receives this form and the Navigation_OK text and returns the button; the
            // handler attached here is the one DisposeAndClose removes.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }
    }
}
