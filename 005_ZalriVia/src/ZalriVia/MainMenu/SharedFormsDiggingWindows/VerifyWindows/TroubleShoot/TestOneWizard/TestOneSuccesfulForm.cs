/*
 * Shows the last page (7 of 7) of the first troubleshooting test after it has passed, and lets the
 * operator go back or confirm. The stored flag at setting path 8 decides both the message drawn
 * and where OK leads. When the flag is false, the text says to continue with test two and OK opens
 * the troubleshoot menu; otherwise the text points to the verify menu and OK opens
 * MainVerificationWindow. In both cases OK stores true at path 2 and false at path 8 before
 * closing. The distance and wizard part given to the constructor are kept only so Back can rebuild
 * IsMeasurementTestOne with them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.WindowsMobile.DirectX;
using Microsoft.WindowsMobile.DirectX.Direct3D;


using OpenNETCF.UDP;
using OpenNETCF.Net;
using OpenNETCF.Net.Ras;
using OpenNETCF.Net.NetworkInformation;
using OpenNETCF.IO.Serial;


using ZalriVia.PublicParameters.Sensors;
using ZalriVia.PublicParameters;
using ZalriVia.PublicParameters.Pairing;
using ZalriVia.PublicParameters.TimeBetweenSensors;
using ZalriVia.PublicParameters.Debug;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.TestOneWizard
{
internal class TestOneSuccesfulForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
      #region Private fields

      private ZalriVia.GraphicClasses.PictureBoxButton BackButton;

      /// <summary>
      /// Not shown on this page; carried only so the Back button can hand it to
      /// IsMeasurementTestOne.
      /// </summary>
      private float fMeasuredDistance;
      private PointInSequenceTroubleShootWizard pointInSequenceEnum;

      private ZalriVia.GraphicClasses.PictureBoxButton OKButton;


        #endregion End of private fields

      private System.ComponentModel.IContainer components = null;

#region Constructor part

        internal TestOneSuccesfulForm(MainMenuForm mainMenuFormIncoming,float fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;
            pointInSequenceEnum = pointInSequenceEnumIncoming;

            AddControlsAndCreateObjects();
        }
     /// <summary>
     /// On OutOfMemoryException it reports memory use, disposes the picture box, forces a full
     /// collection with pending finalizers and reruns the whole setup by calling itself.
     /// </summary>
     internal override void AddControlsAndCreateObjects()
     {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
           }

     }

     private void LabelSettings()
     { 
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), (SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f)), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            // The page number sits at the right edge, at the screen width minus the scaled sum of
            // side distance and label width; y is not scaled.
            Graphics_ZalriViaForm.DrawString("7/7", (SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f)), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);



            // The same flag is read again in OKButton_Pressed to choose the next window, so the
            // text shown here matches where OK leads as long as the flag does not change in
            // between.
            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true) == false)
            {
                // The text box is 500 wide and 400 high before scaling, and its top sits below the
                // mode line by the configured gap.
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExcavatorTestOneSuccesful + " " + mainMenuForm.allTextStrings.TroubleShoot_ContinueWithExcavatorTestTwo, (SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f)), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), (SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, 500, 400))));
            }
            else
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExcavatorTestOneSuccesful + " " + mainMenuForm.allTextStrings.TroubleShoot_GoToTheVerifyMenu, (SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f)), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), (SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, 500, 400))));
            }
    
     }

     /// <summary>
     /// The handlers of both buttons are removed again in DisposeAndClose.
     /// </summary>
     private void ButtonSettings()
     {
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
     }

#endregion End of Constructor part

#region Public Methods for this form
        /// <summary>
        /// Releases the picture box and buttons, removes both Pressed handlers, and closes and
        /// disposes the form last; the callers open the next window before calling this.
        /// </summary>
        internal override void DisposeAndClose()
        {
            
          if (this.PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

          if (BackButton != null) { BackButton.Dispose(); }
          if (OKButton != null) { OKButton.Dispose(); }

          if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }

          if (OKButton != null) { OKButton.Pressed -= new EventHandler(OKButton_Pressed); }

          if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose();}
          if (BackButton != null) { BackButton.Dispose(); }
          if (OKButton != null) { OKButton.Dispose(); }
         
          UseFulDisposeMethods.CloseAndDispose(this);

        }
#endregion End of public methods for this form

#region Event Methods for this form

        /// <summary>
        /// Disabling first blocks further presses; the stored distance and part are passed back so
        /// the measurement step reopens with the same values.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
         this.Enabled = false;
         new IsMeasurementTestOne(mainMenuForm, fMeasuredDistance, pointInSequenceEnum) { Visible = true }.Activate();

         DisposeAndClose();
        }

       private void OKButton_Pressed(object sender, EventArgs e)
       {
         this.Enabled = false;

         // The flag is read before it is overwritten below, so the branch follows the value from
         // before the press; for example, false leads to the troubleshoot menu.
         if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true) == false)
         {
             // Both branches store the same two values, true at path 2 and false at path 8. After
             // OK, this page therefore shows the continue-with-test-two text until path 8 is set
             // to true again.
             mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
             mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, true);
             new MainTroubleshoot_form(mainMenuForm) { Visible = true }.Activate();
         }
         else
         {
             mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
             mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, true);
             new MainVerificationWindow(mainMenuForm) { Visible = true }.Activate();
         }
         DisposeAndClose();
      } 

#endregion End of event methods for this form

#region Standard dispose

     /// <summary>
     /// Disposes only the designer container; the buttons and the picture box are freed in
     /// DisposeAndClose.
     /// </summary>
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

#endregion

    }

}
