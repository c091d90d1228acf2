/*
 * Shows a screen telling the user that a value cannot be zero, with an OK button that leads back
 * to the form that opened it. The constructor stores the main menu form and the calling form, then
 * builds the screen: standard window settings, an OK button wired to its handler, and the message
 * drawn onto the form's graphics. The main menu form supplies the button factory, text strings and
 * layout parameters. Pressing OK brings the calling form back and then disposes and closes this
 * one.
 */
namespace ZalriVia.MainMenu
{
    using System;
    using System.ComponentModel;

    using ZalriVia.GraphicClasses;

    using global::ZalriVia.MainMenu_ZalriVia;

    internal class ValueCanNotBeZeroForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Private Variables

        private PictureBoxButton OKButton;

        /// <summary>
        /// Calling form that OKButton_Pressed shows again, so it must be non-null and not disposed
        /// when OK is pressed.
        /// </summary>
        private ZalriViaForm PreviousForm;

        #region Private methods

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
            // ValueCanNotBeZeroForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ValueCanNotBeZeroForm";
            this.Text = "ValueCanNotBeZeroForm";
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
        #endregion

        internal ValueCanNotBeZeroForm(ZalriViaForm PreviousFormIncoming, MainMenuForm mainMenuFormIncoming)
        {
            this.mainMenuForm = mainMenuFormIncoming;
            this.PreviousForm = PreviousFormIncoming;
            // mainMenuForm must be set before this call, because every setup step reads its
            // factories, strings or parameters.
            this.AddControlsAndCreateObjects();
        }
        #region Internal methods
        internal override void AddControlsAndCreateObjects()
        {

            try
            {
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                this.ButtonSettings();
                this.LabelSettings();
            }

            catch (OutOfMemoryException e)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                this.PictureBox_ZalriViaForm.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();

                e.ToString();

                this.AddControlsAndCreateObjects();

            }
        }

        internal override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.OKButton != null)
            {
                this.OKButton.Dispose();
            }

            // Detaches the handler so the button no longer calls back into this form.
            if (this.OKButton != null)
            {
                this.OKButton.Pressed -= new System.EventHandler(this.OKButton_Pressed);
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
        #endregion

        #region Private methods

        private void LabelSettings()
        {
            // The rectangle's top sits below the tracking label: label height plus label top
            // distance plus 60 plus the instruction label gap. For example, 30 + 10 + 60 + 20
            // gives 120 before AdjustToScreenSize scales the rectangle to the screen.
            Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.TroubleShoot_TellValueCanNotBeZero, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, this.mainMenuForm.graphicParameters.FormTrackingLabelHeight + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, this.mainMenuForm.graphicParameters.EntireScreenLabelWidth, this.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }
        private void ButtonSettings()
        {
            // The shared button factory builds the OK button with the localized OK text.
            this.OKButton = this.mainMenuForm.gmc.buttonMet.GetOKButton(this.mainMenuForm, this, this.mainMenuForm.allTextStrings.Navigation_OK);
            this.OKButton.Pressed += new System.EventHandler(this.OKButton_Pressed);
        }

        #region OKButton_Pressed

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            // The calling form is activated, shown and enabled before this form closes, so the
            // user returns to it ready for input.
            this.PreviousForm.Activate();
            this.PreviousForm.Visible = true;
            this.PreviousForm.Enabled = true;
            this.DisposeAndClose();
        }
        #endregion
        #endregion
    }
}
