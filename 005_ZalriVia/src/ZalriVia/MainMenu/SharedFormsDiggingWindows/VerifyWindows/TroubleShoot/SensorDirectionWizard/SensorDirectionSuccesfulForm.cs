/*
 * Shows the last step of the sensor direction troubleshooting wizard. Its constructor stores true
 * for the VerifySensorDirectionSucces path before any controls exist, so the value is saved
 * whether the user then presses Back or OK. Buttons and labels are set up through
 * AddControlsAndCreateObjects, and the step label reads "5/5" or "4/4" depending on
 * GetCurrentExcavatorArticBoomBool. Back reopens SensorDirectionWizardForm with 0, OK opens
 * MainTroubleshoot_form, and both close this form through DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using System.Drawing;
using System.IO;
using ZalriViaIOMethods;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.SensorDirectionWizard;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Troubleshooting;
using TorlaLin.Forms.Troubleshooting.SensorDirectionWizard;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.SensorDirectionWizard
{
    /// <summary>
    /// mainMenuForm, Graphics_ZalriViaForm and PictureBox_ZalriViaForm come from the
    /// TorlaLin.Forms.ZalriViaForm base.
    /// </summary>
    internal class SensorDirectionSuccesfulForm : TorlaLin.Forms.ZalriViaForm
    {
        #region Fields
        private System.ComponentModel.IContainer components = null;

        #region Buttons
        PictureBoxButton BackButton;
        PictureBoxButton OKButton;
        #endregion
        #endregion

        #region Constructors

        /// <summary>
        /// mainMenuForm has to be assigned before the store below, because the store goes through
        /// mainMenuForm.ex.
        /// </summary>
        internal SensorDirectionSuccesfulForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            // Written once per construction. The out arguments land in fields of mainMenuForm.ex.
            // A retry after OutOfMemoryException reruns only AddControlsAndCreateObjects, not this
            // store.
            mainMenuForm.ex.DigSet_StoreBoolValue(
                mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(TroubleShootPath.Path.VerifySensorDirectionSucces, out mainMenuForm.ex.sStringThatHasNoUse,
                out mainMenuForm.ex.bLengthMeasurement), true, true);

            AddControlsAndCreateObjects();
        }

        #endregion

        #region CreateUnitsPieces
        //##########################  Create UnitsPieces  ###################################################################################################
        public override void AddControlsAndCreateObjects()
        {
            // Buttons are created before labels. On OutOfMemoryException the handler reports
            // memory use, disposes the picture box, collects garbage, waits for finalizers and
            // calls this method again.
            try
            {

                #region Form

                // Set all settings for the form that this class inherits from. This user control has a special OutOfMemoryException handler!
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                #endregion

                ButtonSettings();
                LabelSettings();

            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                #region Dispose Classes That I'm In Control Of Here

                PictureBox_ZalriViaForm.Dispose();
                #endregion

                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                // The retry repeats every setup step, so the buttons are created and wired afresh.
                AddControlsAndCreateObjects();
            }
        }
        #endregion

        #region Method Settings That Just Repeats Itself !

        /// <summary>
        /// Draws three texts straight onto Graphics_ZalriViaForm: the machine mode, the step
        /// indicator and the success sentence.
        /// </summary>
        private void LabelSettings()
        {
            #region Height Text

            #region Current Mode
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            #endregion

            #region Number Of The Form
            // The step total follows GetCurrentExcavatorArticBoomBool: true draws "5/5", false
            // draws "4/4". Both use the same position.
            if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm) == true)
            {
                // x is the screen width minus the scaled side distance plus label width. For
                // example, a width of 1024 and a scaled sum of 150 gives x 874. The top offset is
                // not scaled.
                Graphics_ZalriViaForm.DrawString("5/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(
                    mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                    mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
            }
            else
            {
                Graphics_ZalriViaForm.DrawString("4/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(
                    mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                    mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
            }
            #endregion

            #region Tell what to do text
            // Unlike fixed offsets, the whole rectangle comes from parameters. Its top is the
            // tracking label's top distance plus its height plus
            // TellWhatToDoLabelDistanceFromFormTrackingLabel, its size is the EntireScreenLabel
            // width and height, and AdjustToScreenSize scales the whole rectangle.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_SensorDirectionTestSuccesful,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            #endregion



            #endregion
        }

        /// <summary>
        /// Handles all settings for this special form, both for SVGL and SVGA/VGA screens
        /// </summary>
        private void ButtonSettings()
        {
            #region Buttons
            #region Back
            // The handlers attached here are removed again in DisposeAndClose.
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            #endregion

            #region OK
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
            #endregion
            #endregion
        }
        #endregion

        /// <summary>
        /// Disposes the picture box and both buttons, detaches the Pressed handlers and hands the
        /// form to UseFulDisposeMethods.CloseAndDispose. The null checks cover construction that
        /// stopped early.
        /// </summary>
        public override void DisposeAndClose()
        {
            //##########################  Dispose and Close  ###################################################################################################
            #region Dispose classes that I'm in control of here

            if (PictureBox_ZalriViaForm != null)            { PictureBox_ZalriViaForm.Dispose(); }
            
            if (BackButton != null) { BackButton.Dispose(); }
            if (OKButton != null) { OKButton.Dispose(); }

            #endregion

            #region Events that need to be detached

            // -= with a new delegate for the same method removes the subscription made in
            // ButtonSettings.
            if (BackButton != null)                     { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (OKButton != null)                       { OKButton.Pressed -= new EventHandler(OKButton_Pressed); }

            #endregion

            #region Dispose main class components
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
          
            if (BackButton != null) { BackButton.Dispose(); }
            if (OKButton != null) { OKButton.Dispose(); }
            #endregion

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Button Handlers
        /// <summary>
        /// Opens SensorDirectionWizardForm with 0 as its second argument. The value stored in the
        /// constructor is not reverted.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            new SensorDirectionWizardForm(mainMenuForm, 0) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// The form is disabled before the troubleshoot menu opens and is disposed afterwards.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            new MainTroubleshoot_form(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// components is disposed only on explicit disposal, never from the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //##########################  Dispose  ###################################################################################################
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Sets DPI autoscaling from a 96 dpi baseline, a 638 by 455 client size, and the name and
        /// caption, inside a suspended layout.
        /// </summary>
        private void InitializeComponent()
        {
            #region Suspend Layout
            this.SuspendLayout();
            #endregion

            #region Scale and Color
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            #endregion

            #region Texts

            this.Name = "SensorDirectionSuccesfulForm";
            this.Text = "SensorDirectionSuccesfulForm";
            #endregion

            #region Resume Layout
            this.ResumeLayout(false);
            #endregion
        }
        #endregion
        #endregion
    }
}
