/*
 * Shown when bucket test three seems to have failed because of wrong input values. It draws the
 * machine mode and an explanation that tells the user to check those values, with a single OK
 * button. OK stores SkipBucketTest2_First as true, then opens WrongMeasurementTest3Form with its
 * first row preselected and disposes this window. Test3SuccesfulForm later reads that flag to send
 * the user to the verify menu instead of bucket test two.
 */
#region NameSpaces
using System;
using System.Drawing;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
#endregion

namespace TorlaLin.Forms.Troubleshooting.FirstBucketTestWizard
{
    /// <summary>
    /// A one-button page; mainMenuForm and the drawing surface come from ZalriViaForm.
    /// </summary>
    public class WrongCalculationsBecauseOfValuesTestThreeForm : ZalriViaForm
    {
        #region Public Properties
        #endregion Public Properties

        #region Private Fields
        /// <summary>
        /// The only control created here besides the inherited picture box; it is hooked in
        /// ButtonSettings and unhooked in DisposeAndClose.
        /// </summary>
        private Controls.PictureBoxButton OKButton;
        //-----------------------------------------------
        private System.ComponentModel.IContainer components;
        #endregion Private Fields

        #region Constructor
        /// <summary>
        /// mainMenuForm is assigned before AddControlsAndCreateObjects because every setup step
        /// reads its parameters and strings.
        /// </summary>
        public WrongCalculationsBecauseOfValuesTestThreeForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
             //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            //------------------------------------------------------------
            mainMenuForm = mainMenuFormIncoming;
            //------------------------------------------------------------
            AddControlsAndCreateObjects();
            //------------------------------------------------------------
        }

        /// <summary>
        /// Builds the page in this order: window settings, the OK button, then the drawn text. On
        /// OutOfMemoryException it shows the memory in use, disposes the picture box, forces a
        /// collection and calls itself again.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            //-------------------------------------------
            try
            {
                // Window settings come before the button and text, which are laid out relative to
                // the form.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                //Clean up unused graphics objects, such acquired by Label.Font etc...
                //Does not prevent "OutOfMemoryException" from ever happning again.
                PictureBox_ZalriViaForm.Dispose();
                // Collect, then wait for finalizers, so that released graphics resources are freed
                // before the retry.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
            //-------------------------------------------
        }
        #endregion Constructor

        #region Private Methods
        #region
        /// <summary>
        /// Draws only two strings: the machine mode at the top left and the explanation.
        /// </summary>
        private void LabelSettings()
        {
            // The explanation box differs from the 7/7 page. Its gap below the tracking label and
            // its height come from graphicParameters instead of the fixed 65 and 400; its width
            // stays 500 before AdjustToScreenSize scales it.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
            //------------------------------------------------------------
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TellWhyDirectlyToCheckValues, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel), 500, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
        }
        #endregion
        #region
        /// <summary>
        /// Only an OK button is created; this page has no Back navigation.
        /// </summary>
        private void ButtonSettings()
        {
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += OKButton_Pressed;
        }
        #endregion
        #endregion Private Methods
        #region Public Methods
        #region
        //-------------------------------------------
        public override void DisposeAndClose()
        {
            // Releases the picture box and the OK button, detaches the handler, then closes
            // through CloseAndDispose. The null checks let this run even if setup stopped early.
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            {
                if (OKButton != null)
                {
                    OKButton.Dispose();
                }
//--------------------------------
            }
            if (OKButton != null)
            {
                OKButton.Pressed -= OKButton_Pressed;
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            {
                if (OKButton != null)
                {
                    OKButton.Dispose();
                }
//--------------------------------
            }
            // Closing the form comes after its controls have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region
        /// <summary>
        /// The form is disabled first, then the flag is stored as true before the next page is
        /// created.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            //-------------------------------------------
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot((int)Glob.EnumPath_Verification_TroubleShoot.SkipBucketTest2_First, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
            //-------------------------------------------
            WrongMeasurementTest3Form wrongMeasurementTest3Form = new WrongMeasurementTest3Form(mainMenuForm, 0);
            // Index 0 preselects the first row of WrongMeasurementTest3Form's list, which is the
            // link length entry added in its ListBoxSettings.
            wrongMeasurementTest3Form.Visible = true;
            wrongMeasurementTest3Form.Activate();
            // This window is disposed only after the next page is visible.
            DisposeAndClose();
        }
        #endregion
        #endregion Public Methods

        #region Designer
        /// <summary>
        /// Standard designer disposal of the components container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer defaults of 638 by 455 at 96 DPI; the final window settings come from
        /// SetStandardWindowSettings.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "WrongCalculationsBecauseOfValuesTestThreeForm";
            this.Text = "WrongCalculationsBecauseOfValuesTestThreeForm";
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
