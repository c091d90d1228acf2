/*
 * Shows a message screen with the text held in Digging_TellAngleBetween_0_and_90 and a single OK
 * button that sends the operator back to the form that opened it. The caller passes that previous
 * form together with the main menu form. The constructor stores both before
 * AddControlsAndCreateObjects, which reads mainMenuForm for window settings, button creation and
 * label layout. Pressing OK re-shows and re-enables the previous form and then tears this one down
 * through DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;


using ZalriVia;
using ZalriVia.Data.Components;
using ZalriVia.Business.Entities;
using ZalriVia.Business.Kinematics;
using ZalriVia.Common.Utilities;
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.Data.LocalStorage;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.Rtcm3;
using ZalriVia.GnssPositioning;
using ZalriVia.MachineSensors;
using ZalriVia.SensorModule;


namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard
{
    /// <summary>
    /// Summary description for AngleMustBeWrongForm.
    /// </summary>
    public class AngleMustBeWrongForm : ZalriViaForm
    {
        #region Instance Variables
        /// <summary>
        /// OKButton is created in ButtonSettings and is null before that, which the null checks in
        /// DisposeAndClose allow for.
        /// </summary>
        PictureBoxButton OKButton;
        /// <summary>
        /// PreviousForm is the form that is reactivated, made visible and enabled again when OK is
        /// pressed.
        /// </summary>
        ZalriViaForm PreviousForm;

        private System.ComponentModel.IContainer components;	// Needed by winforms
        #endregion

        //##################################################################

        public AngleMustBeWrongForm(ZalriViaForm PreviousFormIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // Both references are assigned before the controls are built, because the building
            // steps read mainMenuForm.
            this.mainMenuForm = mainMenuFormIncoming;
            this.PreviousForm = PreviousFormIncoming;
            AddControlsAndCreateObjects();
        }

        //##################################################################

        public override void AddControlsAndCreateObjects()
        {
            // If an OutOfMemoryException occurs, the operator sees two message boxes, the second
            // with GC.GetTotalMemory(false) in bytes. The form's picture box is then disposed, a
            // full collection runs, finalizers are waited on and the whole method is called again.
            // Any further OutOfMemoryException repeats the same cycle.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                //##################################################################

                ButtonSettings();
                // The label is drawn after the button has been created.
                LabelSettings();
                //##################################################################
            }
            catch (System.OutOfMemoryException exMemory)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                //we can't add so much to the screen that we get memory problems, therefore we have to clean up.
                this.PictureBox_ZalriViaForm.Dispose();
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                string s = exMemory.ToString();
                //run the method again....
                AddControlsAndCreateObjects();
            }
        }

        //##################################################################

        #region DisposeAndClose

        public override void DisposeAndClose()
        {
            // Releases the picture box and OK button, removes the OK handler and finally passes
            // the form to CloseAndDispose. The null checks let this run even if construction
            // stopped part way.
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
                OKButton.Pressed -= new System.EventHandler(OKButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);     
        }
        #endregion

        //##################################################################

        private void LabelSettings()
        {
            // The message is drawn in a 20 pt font below the tracking label. Its top is the
            // tracking label height plus that label's top distance, plus 60, plus
            // TellWhatToDoLabelDistanceFromFormTrackingLabel. For example, 20 + 10 + 60 + 15 gives
            // 105, which AdjustToScreenSize then scales along with the rest of the rectangle.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_TellAngleBetween_0_and_90,                                
                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                                  mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                                                                                                  mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 +
                                                                                                  mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                                                                  mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                                  mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }

        //##################################################################################

        private void ButtonSettings()
        {
            // The factory places the button. Its caption comes from Navigation_OK.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new System.EventHandler(OKButton_Pressed);
            
        }

        //##################################################################
        private void OKButton_Pressed(object sender, System.EventArgs e)
        {
            // The previous form is brought back and enabled before this form is disposed, so
            // control returns to it.
            this.PreviousForm.Activate();
            this.PreviousForm.Visible = true;
            this.PreviousForm.Enabled = true;
            DisposeAndClose();
        }

        #region Windows Designer generated code
        /// <summary>
        /// Only the designer container is released here. The buttons and picture box are handled in
        /// DisposeAndClose.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AngleMustBeWrongForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AngleMustBeWrongForm";
            this.Text = "AngleMustBeWrongForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
