/*
 * Tells the user what to do after a wrong result in the second articulated-boom test and lets them
 * go back or finish. The constructor keeps the row index picked on the value list form, so Back
 * can reopen that list with the same row selected. Setup draws the machine mode and an instruction
 * text, and adds Back and OK buttons from the shared factory. OK records the troubleshooting as
 * successful in stored settings and returns to MainTroubleshoot_form. Both handlers open the next
 * window before this one is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;

using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;

namespace TorlaLin.Forms.Troubleshooting.ArticBoom_BB_ABB_TestWizard
{
    public class TellWhatToDoWhenWrongTestTwo : ZalriViaForm
    {
        PictureBoxButton BackButton;
        PictureBoxButton OKButton;
        /// <summary>
        /// Not used on this screen; it exists only to be passed back to
        /// WrongMeasurementArticBoom_BB_ABB_TestForm on Back.
        /// </summary>
        int iSelectedInListBox;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// mainMenuForm and the index are set before AddControlsAndCreateObjects, because setup
        /// reads mainMenuForm.
        /// </summary>
        public TellWhatToDoWhenWrongTestTwo(MainMenuForm mainMenuFormIncoming, int iListBoxToSelectIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            iSelectedInListBox = iListBoxToSelectIncoming;

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Applies the shared window settings, creates the buttons, then draws the text.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                LabelSettings();
            }


            catch (OutOfMemoryException ome)
            {
                // On OutOfMemoryException two message boxes report memory use, the picture box is
                // released, a full collection waits for finalizers, and setup restarts from the
                // beginning.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();

                ome.ToString();

                AddControlsAndCreateObjects();
            }

        }




        /// <summary>
        /// Unlike the success form, this rectangle's offset, width and height all come from
        /// graphicParameters, so changing those values moves and resizes the text.
        /// </summary>
        private void LabelSettings()
        {
            //----------------
            // Instruction
            //----------------
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            //------------
            // What to do
            //------------
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TellWhatToDoWhenWrongExcavatorTestOne, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel), mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
        }



        /// <summary>
        /// Each Pressed handler attached here is detached again in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            //--------------
            // Back button
            //--------------

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //----------
            // OK Button
            //----------
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }



        /// <summary>
        /// Releases the picture box and buttons, detaches the handlers, repeats the null-checked
        /// disposals, then closes through UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (OKButton != null)
            {
                OKButton.Dispose();
            }
                        

            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            if (OKButton != null)
            {
                OKButton.Pressed -= new System.EventHandler(this.OKButton_Pressed);
            }
              

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (OKButton != null)
            {
                OKButton.Dispose();
            }


            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling first stops further input while the list form is rebuilt with the saved
            // row preselected.
            this.Enabled = false;
            new WrongMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm, iSelectedInListBox) { Visible = true }.Activate();
            DisposeAndClose();
        }

        void OKButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            // The same TroubleShootingSuccesful key is read by the AB_BB success form, so storing
            // true here switches that form to the verify-menu text and makes its OK open
            // MainVerificationWindow.
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot((int)ReturnPathVerificationAndTroubleshootingEnum.DigSetVerificationTroubleshootingDetails.TroubleShootingSuccesful, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);

            new MainTroubleshoot_form(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI scaling against a 96 DPI base and a 638 by 455 client size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "TellWhatToDoWhenWrongTestTwo";
            this.Text = "TellWhatToDoWhenWrongTestTwo";
            this.ResumeLayout(false);
        }
    }
}
