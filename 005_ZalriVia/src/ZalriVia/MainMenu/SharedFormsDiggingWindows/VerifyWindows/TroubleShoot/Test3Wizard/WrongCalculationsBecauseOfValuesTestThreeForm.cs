/*
 * Shows one screen of the third troubleshooting test, which explains why the values should be
 * checked and offers a single OK button. The constructor builds the window, the button and the
 * drawn text. Pressing OK stores true at setting path 9, opens WrongMeasurementTest3Form with 0
 * and closes this form.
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

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard
{
    internal class WrongCalculationsBecauseOfValuesTestThreeForm : ZalriVia.GraphicClasses.ZalriViaForm
    { 
     System.ComponentModel.IContainer components = null; 
     private ZalriVia.GraphicClasses.PictureBoxButton OKButton;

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
      // WrongCalculationsBecauseOfValuesTestThreeForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(638, 455);
      this.Name = "WrongCalculationsBecauseOfValuesTestThreeForm";
      this.Text = "WrongCalculationsBecauseOfValuesTestThreeForm";
      this.ResumeLayout(false);

     }

    internal WrongCalculationsBecauseOfValuesTestThreeForm(MainMenuForm mainMenuFormIncoming) 
     {
        InitializeComponent();        
        mainMenuForm = mainMenuFormIncoming;

        AddControlsAndCreateObjects();

    }

     /// <summary>
     /// If drawing or button creation runs out of memory, the form shows the current memory use and
     /// disposes its picture box. It then forces a full collection including pending finalizers and
     /// runs the whole setup again from the start by calling itself.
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
        // The mode line sits at the form location plus offsets, and those offsets are not scaled.
        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), (SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f)), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            
          
            // The text box starts below the mode line: its top is the mode label's top distance
            // plus its height plus the configured gap. Its width is a fixed 500 before scaling.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TellWhyDirectlyToCheckValues, (SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f)), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), (SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, 500, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight))));

     }

     private void ButtonSettings()
     {
         OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
      
     }

     /// <summary>
     /// Releases the picture box and the OK button, removes the Pressed handler, then closes and
     /// disposes the form last.
     /// </summary>
     internal override void DisposeAndClose()
     {
         if (this.PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

         if (OKButton != null) { OKButton.Dispose(); }
    

         if (OKButton != null) { OKButton.Pressed -= new EventHandler(OKButton_Pressed); }


         if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose();}
         if (OKButton != null) { OKButton.Dispose(); }
         

         UseFulDisposeMethods.CloseAndDispose(this);
     }

     private void OKButton_Pressed(object sender, EventArgs e)
     {
         // The form is disabled first so a second press cannot store the flag or open the next
         // form twice while this one is closing.
         this.Enabled = false;

         // ReturnPath_Verification_And_TroubleShoot builds the setting path for index 9 and writes
         // its other results into the two out fields of mainMenuForm.ex; true is then stored at
         // that path.
         mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);

         new WrongMeasurementTest3Form(mainMenuForm, 0) { Visible = true }.Activate();

         
        DisposeAndClose();
     }

     }
}
