/*
 * Shows a closing wizard screen: it draws a mode line, a fixed "7/7" label and a message, then
 * waits for a Back or OK press. Which message appears, and which window OK opens, both depend on
 * one boolean setting read through mainMenuForm.ex using the path returned for 8. OK then stores
 * true at the path for 2 and false at the path for 8, and opens either MainTroubleshoot_form or
 * MainVerificationWindow. Back reopens IsMeasurementArticBoom_BB_ABB_TestForm with the distance
 * and sequence value this form received. Both handlers disable the form, open the next window and
 * then call DisposeAndClose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.WindowsCE.Forms;



using OpenNETCF.IO;
using OpenNETCF;
using ClassDefinitionsCE;


using MachineConfiguration;

using ZalriVia;


using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_BB_ABB_TestWizard
{
    internal class ArticBoom_BB_ABB_TestSuccesfulForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Not used on this screen; it is kept only so Back can hand the same value to the previous
        /// form.
        /// </summary>
        float fMeasuredDistance;

        /// <summary>
        /// Like fMeasuredDistance, this is only passed on when Back is pressed.
        /// </summary>
        PointInSequenceTroubleShootWizard pointInSequenceEnum;

        /// <summary>
        /// The components container is released only on an explicit dispose (disposing true), but
        /// the base class is always called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        /// <summary>
        /// Scaling is DPI-based against 96 dpi with a 638x455 client area; ResumeLayout(false)
        /// resumes layout without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Test1SuccesfulForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "Test1SuccesfulForm";
            this.Text = "Test1SuccesfulForm";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// mainMenuForm must be assigned before AddControlsAndCreateObjects runs, because every
        /// step there reads it.
        /// </summary>
        internal ArticBoom_BB_ABB_TestSuccesfulForm(MainMenuForm mainMenuFormIncoming, float fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;
            pointInSequenceEnum = pointInSequenceEnumIncoming;

            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Standard window settings come first, then buttons, then the drawn text.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                LabelSettings();
            }
            catch (OutOfMemoryException e)
            {
                // On OutOfMemoryException the user sees two messages (the second gives the current
                // memory total), the picture box is disposed, a collection is forced and the whole
                // setup is run again; each further OutOfMemoryException repeats this cycle.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Draws text straight onto Graphics_ZalriViaForm instead of adding label controls.
        /// </summary>
        private void LabelSettings()
        {
            //SIDE BUTTONS
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            // The x position is the screen width minus the scaled sum of the side distance and
            // label width. For example, with a width of 640 and a scaled sum of 100, the text
            // starts at x 540. The y value is passed unscaled.
            Graphics_ZalriViaForm.DrawString("7/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);




            // The two out arguments overwrite fields on mainMenuForm.ex each time this runs.
            // OKButton_Pressed repeats the same check, so the message shown matches the window OK
            // will open.
            if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true))  //Continue with troubleshooting
            {
                // The text box is 500x400 before scaling, and its top sits 65 units below the
                // bottom of the tracking label.
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExcavatorTestOneSuccesful + " " + mainMenuForm.allTextStrings.TroubleShoot_ContinueWithExcavatorTestTwo, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 65, 500, 400)));
            }
            else //go to verification menu
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExcavatorTestOneSuccesful + " " + mainMenuForm.allTextStrings.TroubleShoot_GoToTheVerifyMenu, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 65, 500, 400)));
            }
        }


        ZalriVia.GraphicClasses.PictureBoxButton OKButton;

        private void ButtonSettings()
        {


            //BACK BUTTON TO RETURN TO MAINMENU
            System.Drawing.Point WindowPoint = this.Location;

            Rectangle BackButtonRectangle = new Rectangle(WindowPoint.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            // Back and OK come from shared factory methods, and the handlers attached here are
            // detached again in DisposeAndClose.
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //OK button
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        /// <summary>
        /// Closes the form and disposes the objects that are no longer needed
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Every release is guarded by a null check, so closing still works if ButtonSettings
            // did not finish creating both buttons.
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


            // A new delegate instance still removes the handler, because delegates compare equal
            // by target and method.
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (OKButton != null)
            {
                OKButton.Pressed -= new EventHandler(OKButton_Pressed);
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




            // Hands the form itself to the shared close-and-dispose routine, after its own objects
            // have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first blocks a second press while the next window is being
            // created.
            Enabled = false;

            // The previous wizard form is opened and activated before this one is closed, so a
            // window is still showing when this one goes.
            new IsMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm, fMeasuredDistance, pointInSequenceEnum) { Visible = true }.Activate();

            DisposeAndClose();
        }

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;

            // The flag is read before either branch overwrites it, so the destination depends on
            // the value stored before this press.
            if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true))  //Continue with troubleshooting
            {
                // Both branches write the same pair of values; the third argument is true in every
                // write.
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, true);

                new MainTroubleshoot_form(mainMenuForm) { Visible = true }.Activate();
            }
            else //go to verification menu
            {
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, true);

                new MainVerificationWindow(mainMenuForm) { Visible = true }.Activate();
            }





            // Runs after either branch, once the next window has already been activated.
            DisposeAndClose();
        }






    }
}
