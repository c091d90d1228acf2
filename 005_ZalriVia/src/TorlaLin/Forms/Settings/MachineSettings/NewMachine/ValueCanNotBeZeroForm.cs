/*
 * Shows a message screen telling the user that an entered value may not be zero, with an OK button
 * that returns to the form that opened it. The constructor stores the main menu link and the
 * calling form, then AddControlsAndCreateObjects applies the window settings, creates the button
 * and draws the message text. Pressing OK makes the calling form active, visible and enabled again
 * and disposes this form, without storing or changing any values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia;
namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
    public class ValueCanNotBeZeroForm : ZalriViaForm
    {


        #region // Controls, Components, custom objects
        private PictureBoxButton OKButton;
        /// <summary>
        /// The calling form is only brought back to the front here, and this form never disposes
        /// it.
        /// </summary>
        private ZalriViaForm PreviousForm;

        private System.ComponentModel.IContainer components = null;
        #endregion



        /// <summary>
        /// Both fields are assigned before AddControlsAndCreateObjects, because the drawing and
        /// button code read mainMenuForm as soon as it runs.
        /// </summary>
        public ValueCanNotBeZeroForm(ZalriViaForm PreviousFormIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            #region standard code
            this.mainMenuForm = mainMenuFormIncoming;    // A link to the mainMenuForm is required to be in this code.

            PreviousForm = PreviousFormIncoming;


            AddControlsAndCreateObjects();
            #endregion
        }// end of Method

        /// <summary>
        /// Window settings come first so that the drawing surface and layout exist before the
        /// button is placed and the text is drawn. On OutOfMemoryException, it shows two message
        /// boxes, disposes PictureBox_ZalriViaForm, forces a garbage collection with finalizers and
        /// then calls itself again. The retry is a plain recursive call with no counter, so each
        /// further failure repeats the same cycle.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);


                ButtonSettings();
                // Text is drawn onto Graphics_ZalriViaForm, not placed in a Label control.
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }// end of AddControlsAndCreateObjects()

        /// <summary>
        /// Disposes the drawing picture box and the OK button, detaches the OK handler, repeats the
        /// disposal calls and finally hands the form to UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (OKButton != null) { OKButton.Dispose(); }

            if (OKButton != null) { OKButton.Pressed -= new System.EventHandler(this.OKButton_Pressed); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); } // for memory leak - Create black dialog 
            if (OKButton != null) { OKButton.Dispose(); }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }


        /// <summary>
        /// Draws the text once onto Graphics_ZalriViaForm instead of adding a Label. The
        /// rectangle's Y is the tracking label height plus its top distance plus 60 plus the gap,
        /// so 30 + 5 + 60 + 20 gives 115. The whole rectangle is then scaled by AdjustToScreenSize
        /// together with the font.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TellValueCanNotBeZero,
                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                 new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                SizeAndLocationClass.AdjustToScreenSize(
                                                         new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                        (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),
                                                                        mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                        mainMenuForm.graphicParameters.EntireScreenLabelHeight))
                                                     );
        }

        private void ButtonSettings()
        {
            // The button caption comes from the shared Navigation_OK string, so it follows the
            // app's language setting rather than a literal.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new System.EventHandler(this.OKButton_Pressed);
        }


        #region // Buttons Methods


        /// <summary>
        /// Restores the calling form to active, visible and enabled before this form is torn down.
        /// No value on the calling form is stored or reset here.
        /// </summary>
        private void OKButton_Pressed(object sender, System.EventArgs e)
        {

            PreviousForm.Activate();
            PreviousForm.Visible = true;
            PreviousForm.Enabled = true;

            DisposeAndClose();// Shared Method on ZalriViaForm

        }


        #endregion
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only the base disposal has any
            // effect.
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

    }// end of Public Class 






}// end of namespace
