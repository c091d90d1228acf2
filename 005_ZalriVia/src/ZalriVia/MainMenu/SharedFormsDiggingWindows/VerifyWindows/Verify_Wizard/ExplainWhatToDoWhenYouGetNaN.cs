using TorlaLin.Forms.Verification;
#region UsingDeclaration
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.DrawingClasses;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
#endregion
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard
{
    /// <summary>
    /// Tells the user what to do when the verification gives NaN
    /// </summary>
    class ExplainWhatToDoWhenYouGetNaN : ZalriViaForm
    {
        #region GraphicFields
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stored by the constructor but not read anywhere in this form.
        /// </summary>
        private ErrorCalculationPositon errorCalcPos;
        private PictureBoxButton OKButton;
        #endregion

        #region windowsDesignerCode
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
            // ExplainWhatToDoWhenYouGetNaN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ExplainWhatToDoWhenYouGetNaN";
            this.Text = "ExplainWhatToDoWhenYouGetNaN";
            this.ResumeLayout(false);

        }
        #endregion

        internal ExplainWhatToDoWhenYouGetNaN(MainMenuForm mainMenuFormIncoming, ErrorCalculationPositon errorCalcPosIncoming)
        {
            // mainMenuForm must be assigned before AddControlsAndCreateObjects, because the window
            // settings, button and labels all read from it.
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            errorCalcPos = errorCalcPosIncoming;

            AddControlsAndCreateObjects();
        }

        #region GraphicVoids
        public override void AddControlsAndCreateObjects()
        {
            // Only out-of-memory is caught here. Any other exception travels out of the
            // constructor to the code creating the form.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }

            catch (OutOfMemoryException e)
            {
                //In case of the awfull outofmemoryexception
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                // The retry happens with no limit, and unlike the battery form nothing is disposed
                // before GC.Collect.
                AddControlsAndCreateObjects();
            }
        }

        private void LabelSettings()
        {
            // The machine mode label is placed relative to the form's Location, offset by the
            // tracking label margins.
            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X
                + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                    Location.Y
                + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The text is drawn once at setup and is never redrawn, so it only stays on screen as
            // long as nothing clears the graphics.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Verify_TellToGoToTroubleShootBecauseNAN,
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                        new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                        SizeAndLocationClass.AdjustToScreenSize(
                                                new RectangleF(10,
                                                               40,
                                                               mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                               mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }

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
                // The handler is removed after the button has already been disposed. Both steps
                // are guarded, so running a second dispose is harmless.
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


            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void ButtonSettings()
        {
            OKButton = mainMenuForm.gmc.buttonMet.
                GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);

            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        #endregion

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            //Stops this form from case any possible eventhandler bugs.
            this.Enabled = false;
            //I have to return to verifywindow.
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(3,
                out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, true);

         
            //Opens the verificationWindow
            new MainVerificationWindow(mainMenuForm) { Visible = true }.Activate();

            // The verification window is opened before this form closes, so some window is always
            // active during the switch.
            DisposeAndClose();
        }
    }
}
