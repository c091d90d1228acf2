/*
 * Shows what to do after a failed bucket test, then returns the operator either to the
 * wrong-measurement form or to the main troubleshooting form. The constructor keeps the list-box
 * index it was given, draws the machine mode and an instruction text, and adds Back and OK
 * buttons. Back hands the index back to the wrong-measurement form. OK writes a true flag to a
 * settings path before opening the troubleshooting menu. Both handlers close this form after
 * showing the next one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard
{
    internal class TellWhatToDoWhenWrongTestFour : ZalriViaForm
    {
        #region Variables

        private PictureBoxButton BackButton;

        private PictureBoxButton OKButton;

        /// <summary>
        /// Index received from the wrong-measurement form, kept only to be passed back to that form
        /// on Back.
        /// </summary>
        private int iSelectedInListBox;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor

        /// <summary>
        /// Sets mainMenuForm and the index before the setup runs, because the drawing code and the
        /// Back handler read them.
        /// </summary>
        internal TellWhatToDoWhenWrongTestFour(MainMenuForm mainMenuFormIncoming, int iListBoxToSelectIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.iSelectedInListBox = iListBoxToSelectIncoming;

            AddControlsAndCreateObjects();

        }

        #endregion

        #region Private Methods


        /// <summary>
        /// Each OutOfMemoryException shows two message boxes, disposes the picture box, forces a
        /// full collection, waits for finalizers and then runs the whole setup again from the
        /// start.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {

            try
            {
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                LabelSettings();
            }
            catch (OutOfMemoryException e)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                this.PictureBox_ZalriViaForm.Dispose();

                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                e.ToString();

                this.AddControlsAndCreateObjects();
            }
        }

        private void LabelSettings()
        {

            // The mode text is placed from the form's location plus the tracking-label offsets,
            // unscaled; only the font is scaled.
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The instruction is wrapped inside a rectangle stacked below the tracking label, and
            // the rectangle is scaled to the screen.
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.TroubleShoot_TellWhatToDoWhenWrongBucketTestTwo, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, this.mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, this.mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, this.mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));

        }

        private void ButtonSettings()
        {

            BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            OKButton = this.mainMenuForm.gmc.buttonMet.GetOKButton(this.mainMenuForm, this, this.mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);

        }

        /// <summary>
        /// The null checks cover a setup that failed before the buttons existed; CloseAndDispose
        /// closes the form last.
        /// </summary>
        internal override void DisposeAndClose()
        {

            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();

            if (BackButton != null) BackButton.Dispose();

            if (OKButton != null) OKButton.Dispose();

            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (OKButton != null) OKButton.Pressed -= new EventHandler(OKButton_Pressed);

            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();

            if (BackButton != null) BackButton.Dispose();

            if (OKButton != null) OKButton.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }




        /// <summary>
        /// Disabling the form first stops a second press from acting while the previous form is
        /// rebuilt.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            WrongMeasurementBucketTestTwoForm wrongMeasurementForm = new WrongMeasurementBucketTestTwoForm(mainMenuForm, this.iSelectedInListBox);
            wrongMeasurementForm.Visible = true;
            wrongMeasurementForm.Activate();
            this.DisposeAndClose();
        }

        private void OKButton_Pressed(object sender, EventArgs e)
        {

            this.Enabled = false;
            // Writes true to the setting at the path the excavator object returns for this
            // troubleshooting step; through its out arguments the call also overwrites
            // ex.sStringThatHasNoUse and ex.bLengthMeasurement.
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
            MainTroubleshoot_form mainTroubleshootForm = new MainTroubleshoot_form(mainMenuForm);
            mainTroubleshootForm.Visible = true;
            mainTroubleshootForm.Activate();

            this.DisposeAndClose();
        }
        #endregion

        #region Designer

        /// <summary>
        /// components is never assigned here, so only the base disposal does any work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a base client size of 638x455 at 96 DPI with DPI autoscaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "TellWhatToDoWhenWrongTestFour";
            this.Text = "TellWhatToDoWhenWrongTestFour";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
