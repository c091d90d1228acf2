/*
 * Shows one troubleshooting message with an OK button over another form, then hands control back
 * to that form. The constructor stores the main menu form and the calling form before it builds
 * the screen, because the window settings, the button and the message all read from the main menu
 * form. The message is painted straight onto the form's graphics instead of being placed in a
 * label control. Pressing OK first reactivates and re-enables the calling form, and only then
 * disposes and closes this one.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;

using ClassDefinitions;
using ZalriVia.GraphicClasses;
using CalriLio;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

#endregion

namespace ZalriVia.MainMenu.Digging
{
    /// <summary>
    /// Description of NaNBecauseOfBucketValuesForm.
    /// </summary>
    internal class NaNBecauseOfBucketValuesForm : ZalriViaForm
    {
        private PictureBoxButton OKButton;
        /// <summary>
        /// The form that OK returns to; OK activates it and makes it visible and enabled again.
        /// </summary>
        private ZalriViaForm PreviousForm;
        private System.ComponentModel.IContainer components;

        internal NaNBecauseOfBucketValuesForm(ZalriViaForm PreviousFormIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // Both references must be set before AddControlsAndCreateObjects runs, since it reads
            // helpers, strings and graphic parameters through mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            PreviousForm = PreviousFormIncoming;
            AddControlsAndCreateObjects();
        }
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // The shared window layout is applied before the OK button is created and the
                // message is drawn.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException e)
            {
                // On OutOfMemoryException the form's picture box is disposed, a full collection is
                // forced and finalizers are awaited, and then the whole build runs again from the
                // start; this repeats each time the exception recurs.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();

                e.ToString();

                AddControlsAndCreateObjects();
            }
        }
        public override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.OKButton != null)
            {
                this.OKButton.Dispose();
            }

            if (this.OKButton != null)
            {
                this.OKButton.Pressed -= new EventHandler(this.OKButton_Pressed);
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.OKButton != null)
            {
                this.OKButton.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        private void LabelSettings()
        {
            // The text's top edge sits under the form tracking label: that label's height plus its
            // distance from the top, plus a fixed 60, plus this label's own gap. For example, 40 +
            // 10 + 60 + 20 gives 130 before AdjustToScreenSize scales it.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TellToDoTroubleShoot, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }
        private void ButtonSettings()
        {
            // The shared button helper creates the OK button with the localized OK caption; the
            // Pressed handler is attached separately on the next line.
            this.OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            this.OKButton.Pressed += new EventHandler(this.OKButton_Pressed);
        }
        void OKButton_Pressed(object sender, EventArgs e)
        {
            // The previous form is brought back before this form is torn down, so something stays
            // on screen when this form closes.
            PreviousForm.Activate();
            PreviousForm.Visible = true;
            PreviousForm.Enabled = true;
            DisposeAndClose();
        }
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the buttons and picture box are
            // released in DisposeAndClose.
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
            // NaNBecauseOfBucketValuesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NaNBecauseOfBucketValuesForm";
            this.Text = "NaNBecauseOfBucketValuesForm";
            this.ResumeLayout(false);
        }
    }
}
