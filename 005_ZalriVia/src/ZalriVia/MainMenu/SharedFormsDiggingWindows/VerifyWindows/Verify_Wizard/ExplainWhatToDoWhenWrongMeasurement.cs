/*
 * A verify-wizard screen that draws the machine mode line and one of two instruction texts, and
 * offers only an OK button. Which text appears is fixed at construction: the one-argument
 * constructor leaves bFromSowYesNoBucketForm false, the two-argument one sets it true. OK stores a
 * value, opens MainVerificationWindow and then closes this form through DisposeAndClose.
 */
using TorlaLin.Forms.Verification;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using System.Drawing.Imaging;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard
{
    class ExplainWhatToDoWhenWrongMeasurement : ZalriViaForm
    {
        #region sub classes

        PictureBoxButton OKButton;
        /// <summary>
        /// Chooses the instruction text in LabelSettings; true selects
        /// TroubleShoot_GoToTheVerifyMenu.
        /// </summary>
        bool bFromSowYesNoBucketForm;

        #endregion
        /// <summary>
        /// Default entry: leaves bFromSowYesNoBucketForm false, so LabelSettings draws
        /// Verify_TellToGoToTroubleShoot.
        /// </summary>
        internal ExplainWhatToDoWhenWrongMeasurement(MainMenuForm mainMenuFormIncoming)
		{
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;

			this.AddControlsAndCreateObjects();
		}

        /// <summary>
        /// The flag is set to true whatever bDummyBool holds; the argument only picks this
        /// overload, so ShowWhereToGoWhenDirectlyOnBucket calls it with false and still gets the
        /// TroubleShoot_GoToTheVerifyMenu text.
        /// </summary>
        internal ExplainWhatToDoWhenWrongMeasurement(MainMenuForm mainMenuFormIncoming, bool bDummyBool)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.bFromSowYesNoBucketForm = true;

            this.AddControlsAndCreateObjects();
        }

		/// <summary>
		/// Setup order is window settings, then the button, then the drawn labels; on
		/// OutOfMemoryException it reports memory use, forces a collection and runs itself again.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

				this.ButtonSettings();
				this.LabelSettings();

			}
			catch (OutOfMemoryException obvious)
			{
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				obvious.ToString();
				this.AddControlsAndCreateObjects();
			}
		}
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);


            // Both branches draw into the same rectangle, at (10, 40) with the full-screen label
            // width and height, scaled by AdjustToScreenSize; only the string differs.
            if (bFromSowYesNoBucketForm)

                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_GoToTheVerifyMenu, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f,
                    40,
                    mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            else
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Verify_TellToGoToTroubleShoot, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f,
                                    40,
                                    mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));


        }
    /// <summary>
    /// Unhooks the OK handler and disposes the button and picture box when they exist, then hands
    /// the form to CloseAndDispose.
    /// </summary>
    public override void DisposeAndClose()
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
                OKButton.Pressed -= this.OKButton_Pressed;
               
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

        private void ButtonSettings()
        {
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        void OKButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // Passes the path returned by ReturnPath_Verification_And_TroubleShoot for 3 to
            // DigSet_StoreBoolValue with two true arguments before the verification window is
            // opened.
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(3, out mainMenuForm.ex.sStringThatHasNoUse,
                    out mainMenuForm.ex.bLengthMeasurement), true, true);

            // The next window is created from the same mainMenuForm and shown before this form is
            // disposed.
            MainVerificationWindow mainVerificationWindow = new MainVerificationWindow(this.mainMenuForm);
            mainVerificationWindow.Visible = true; mainVerificationWindow.Activate();
            this.DisposeAndClose();

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // ExplainWhatToDoWhenWrongMeasurement
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ExplainWhatToDoWhenWrongMeasurement";
            this.Text = "ExplainWhatToDoWhenWrongMeasurement";
            this.ResumeLayout(false);

        }
    }
}
