/*
 * Runs one step of a three-part troubleshooting wizard for the articulated boom. The operator
 * moves the machine while the form keeps a running average of the distance between two bolt
 * positions of a live excavator model. The constructor stores the main menu form, the wizard part
 * and a starting distance, then AddControlsAndCreateObjects builds the model, buttons, instruction
 * text and picture for that part and subscribes to sensor data last. Each NewSensorData event
 * recomputes the model under sensorDataLock and overwrites fMeasuredDistance with the new average.
 * Next hands that value to IsMeasurementArticBoom_AB_BB_Test for the same part, Back steps to the
 * previous part or the troubleshoot menu, and DisposeAndClose stops the sensor subscription before
 * anything is disposed.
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

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_AB_BB_TestWizard
{
    internal class MoveExcavatorArticBoom_AB_BB_TestForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
       private enum enumTypeOfButtonPressed { BackButton, NextButton}

       #region Private fields

      private ZalriVia.GraphicClasses.PictureBoxButton DetailsButton;
      private CurrentExcavatorType currentExcavatorTypeEnum;

      private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
      private ZalriVia.GraphicClasses.PictureBoxButton NextButton;

      private HeightOfBucket heightOfBucketEnum;
      
      private Color colTextColor;
    
      /// <summary>
      /// Selects the wizard part (FirstPart, SecondPart or ThirdPart), which picks the picture,
      /// instruction text, page number, kind of back button and back target.
      /// </summary>
      private PointInSequenceTroubleShootWizard pointInSequenceEnum;
    
      private ZalriVia.DrawingClasses.UpdateExcavator updateExcavator;
      /// <summary>
      /// A new averaging object for each form, so the average is built only from samples received
      /// while this form is open.
      /// </summary>
      private ZalriVia.Sensor.MathLibrary.GetAverageClass getaverageClass = new ZalriVia.Sensor.MathLibrary.GetAverageClass();
      /// <summary>
      /// Holds the value given to the constructor until the first sensor event replaces it;
      /// whatever it holds when Next or Back is pressed is passed on to the next form.
      /// </summary>
      private float fMeasuredDistance;

      /// <summary>
      /// Guards the model and bClosing between the sensor handler and DisposeAndClose.
      /// </summary>
      private readonly object sensorDataLock = new object();
      /// <summary>
      /// Set once, inside the lock, when the form starts closing; the handler checks it before
      /// touching the model.
      /// </summary>
      private bool bClosing;

      private float fBucketHeightComparedToDiggingHeight;
        #endregion End of private fields
  
      private System.ComponentModel.IContainer components = null;

        #region Constructor part
        internal MoveExcavatorArticBoom_AB_BB_TestForm(MainMenuForm mainMenuFormIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming,float fMeasuredDistanceIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            pointInSequenceEnum = pointInSequenceEnumIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;

            AddControlsAndCreateObjects();
        }
      internal override void DisposeAndClose()
      {
          // Unsubscribing first stops new sensor events from entering the handler; the lock below
          // then covers an update that had already begun.
          if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); }

         // Taking the lock waits for a sensor update that is still running, so the excavator
         // model is not disposed while an update is still using it.
         lock (sensorDataLock)
         {
             bClosing = true;
         }

          if (DetailsButton != null) { DetailsButton.Dispose(); }
          if (BackButton != null) { BackButton.Dispose(); }
          if (NextButton != null) { NextButton.Dispose(); }
          if (updateExcavator != null) { updateExcavator.Dispose(); }

          if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); }
          
          if (DetailsButton != null) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }
          if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
          if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }

          if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }

          if (DetailsButton != null) { DetailsButton.Dispose(); }
          if (BackButton != null) { BackButton.Dispose(); }
          if (NextButton != null) { NextButton.Dispose(); }
          
          if (updateExcavator != null) { updateExcavator.Dispose(); }
          
          // Closes and disposes the form itself last, after the buttons and the model have been
          // released.
          UseFulDisposeMethods.CloseAndDispose(this);
      }

      internal override void AddControlsAndCreateObjects()
     {
         mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

         string sCurrentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;
         // The excavator type read here decides which model UpdateExcavator builds.
         currentExcavatorTypeEnum = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);

         ZalriVia.DrawingClasses.FocusSetting focusSetting = ZalriVia.DrawingClasses.FocusSetting.FocusExcavatorRotationPoint;
         Possible_Projects_OneDTwoD enum1d2d = ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging;
         colTextColor = ZalriVia.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite;
         // The model focuses on the rotation point, uses plane digging and bucket reference mode,
         // and is built before the handler is subscribed at the end, so the handler never runs
         // against a null model.
         updateExcavator = new ZalriVia.DrawingClasses.UpdateExcavator(currentExcavatorTypeEnum, focusSetting, enum1d2d, mainMenuForm, enumReferenceMode.RefBucket);
         // Both flags are set before the subscription below, so every sensor update the model
         // receives already runs with them set.
         updateExcavator.bIgnoreCompass = true;
         updateExcavator.bIgnorePitchAndRoll = true;

        ButtonSettings();
     LabelSettings();
     // Only the three known parts draw a picture; for any other value the picture area is left as
     // it is.
     switch (pointInSequenceEnum)
     {
         
         case (PointInSequenceTroubleShootWizard.FirstPart):
             {
               mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(CalriLio.PNGImageNamed.ArticBoom_MiddlePos540x395_BB_AB_Close(), Graphics_ZalriViaForm);
             }break;
         case (PointInSequenceTroubleShootWizard.SecondPart):
             {
               mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(CalriLio.PNGImageNamed.ArticBoom_HighPos540x395_BB_AB_Close(), Graphics_ZalriViaForm);
             }break;
         case (PointInSequenceTroubleShootWizard.ThirdPart):
             {
               mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(CalriLio.PNGImageNamed.ArticBoom_LowPos540x395_AB_BB_Middle(), Graphics_ZalriViaForm);
             }break;    
      }
      // Subscribed last so the handler runs only once the model, buttons and drawn text exist.
      mainMenuForm.serialPortSupervisor.NewSensorData += new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
     }
        #endregion End of Constructor part
  
      #region Public methods for this form

      /// <summary>
      /// Runs for each NewSensorData event until DisposeAndClose unsubscribes it.
      /// </summary>
      private  void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
      {
          lock (sensorDataLock)
          {
            // Once closing has begun the model may already be disposed, so this update is dropped.
            if (bClosing)
            {
                return;
            }

            // Refreshes the model from the latest sensor values; the bolt positions read next are
            // taken from the model after this call.
            updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);

            // Vector from the boom bolt to the arm bolt; for example a boom bolt at (0, 0, 0) and
            // an arm bolt at (3, 4, 0) give (3, 4, 0).
            Vector3 vBoomArm = updateExcavator.vPosArmBolt - updateExcavator.vPosBoomBolt;

            // Straight-line length of that vector, 5 in the example above, taken as one raw
            // sample.
            float faveragePitchBoomPlusArm = vBoomArm.Length();

            // The field gets the averaged value, not the raw sample, so one noisy reading moves it
            // only as far as the averaging allows.
            fMeasuredDistance = getaverageClass.fGetAverageValue(faveragePitchBoomPlusArm);
          }

      }

      #endregion End of public methods for this form

      #region private methods for this form
      /// <summary>
      /// Draws straight onto the form's graphics rather than creating label controls; the
      /// instruction text and page number both depend on the wizard part.
      /// </summary>
      private void LabelSettings()
     {
         switch (pointInSequenceEnum)
         {
             case (PointInSequenceTroubleShootWizard.FirstPart):
                 {
                     // The text rectangle starts at (10, 40) with width and height from the
                     // graphic parameters, and it is scaled to the screen together with the font.
                     Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_MoveArticBoomOut, (SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f)), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), (SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight))));
                 } break;
             case (PointInSequenceTroubleShootWizard.SecondPart):
                 {
                     Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ArticBoomStraightDown, (SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f)), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), (SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight))));
                } break;
             case (PointInSequenceTroubleShootWizard.ThirdPart):
                 {
                     Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_MoveArticBoomIn, (SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f)), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), (SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight))));
                } break;
         }

         // The mode line is placed at the form location plus fixed offsets, and those offsets are
         // not scaled.
         Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), (SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f)), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
         
         // The three parts are pages 1, 3 and 5 of seven; the pages in between are shown by other
         // forms.
         switch (pointInSequenceEnum)
         {
             // X is the screen width minus the scaled sum of side distance and label width, which
             // puts the number against the right edge; if that scaled sum is 60 on a
             // 640-pixel-wide screen, x is 580. Y is not scaled.
             case (PointInSequenceTroubleShootWizard.FirstPart):
                 { Graphics_ZalriViaForm.DrawString("1/7", (SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f)), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop); }break;
             case (PointInSequenceTroubleShootWizard.SecondPart):
                 { Graphics_ZalriViaForm.DrawString("3/7", (SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f)), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop); } break;
             case (PointInSequenceTroubleShootWizard.ThirdPart):
                 { Graphics_ZalriViaForm.DrawString("5/7", (SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f)), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop); }break;
         }
     }

     /// <summary>
     /// Creates the details, back and next buttons and wires their Pressed events; DisposeAndClose
     /// removes these handlers again.
     /// </summary>
     private void ButtonSettings()
     {
         DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
         DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);


         // FirstPart leaves the wizard on Back, so it gets the regular back button; the later
         // parts step back inside the wizard and get the wizard back button. For any other value
         // BackButton stays null, which the null checks in DisposeAndClose allow for.
         switch (pointInSequenceEnum)
         {
             case (PointInSequenceTroubleShootWizard.SecondPart):
             case (PointInSequenceTroubleShootWizard.ThirdPart):
                 {
                     BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                     BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    } break;
             case (PointInSequenceTroubleShootWizard.FirstPart):
                 {
                     BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                     BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    } break;
         }
         NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
         NextButton.Pressed += new EventHandler(NextButton_Pressed);
     }

      #endregion End of private methods for this form

     #region event methods for this form

     /// <summary>
     /// Disabling the form first blocks further presses while the next form is created. The current
     /// average goes, with the same part, to the measurement form, and this form closes only after
     /// that form is active.
     /// </summary>
     private void NextButton_Pressed(object sender, EventArgs e)
     {
         this.Enabled = false;
                 new IsMeasurementArticBoom_AB_BB_Test(mainMenuForm, fMeasuredDistance, pointInSequenceEnum) { Visible = true }.Activate();
         DisposeAndClose();
     }

     /// <summary>
     /// Opens the detail window and passes this form to it without closing it, so this form stays
     /// open and disabled and keeps receiving sensor updates.
     /// </summary>
     private void DetailsButton_Pressed(object sender, EventArgs e)
     {
         this.Enabled = false;
         new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.DetailWindows.ArticBoomBB_ABDetailForm(mainMenuForm, this, pointInSequenceEnum) { Visible = true }.Activate();
   
     }

     private void BackButton_Pressed(object sender, EventArgs e)
     {
         this.Enabled = false;

         // Each part goes back one step, always with the current average: FirstPart goes to the
         // troubleshoot menu, SecondPart to the measurement form for FirstPart, and ThirdPart to
         // the one for SecondPart.
         switch (pointInSequenceEnum)
         {
             case (PointInSequenceTroubleShootWizard.FirstPart):
                 {
                     new MainTroubleshoot_form(mainMenuForm) { Visible = true }.Activate();
                 }
             break;
             case (PointInSequenceTroubleShootWizard.SecondPart):
                 {
                     new IsMeasurementArticBoom_AB_BB_Test(mainMenuForm, fMeasuredDistance, PointInSequenceTroubleShootWizard.FirstPart) { Visible = true }.Activate();
                 }
                 break;
             case (PointInSequenceTroubleShootWizard.ThirdPart):
                 {
                     new IsMeasurementArticBoom_AB_BB_Test(mainMenuForm, fMeasuredDistance, PointInSequenceTroubleShootWizard.SecondPart) { Visible = true }.Activate();
                 }
                 break;
         }

         DisposeAndClose();
     }

     #endregion //end of event methods for this form.
     #region Standard dispose


     /// <summary>
     /// Disposes only the designer container; the buttons, the model and the sensor subscription
     /// are released in DisposeAndClose.
     /// </summary>
     protected override void Dispose(bool disposing)
     {
      if (disposing && (components != null))
      {
       components.Dispose();
      }
      base.Dispose(disposing);
     }

     /// <summary>
     /// Designer layout: DPI-based scaling from 96 dpi and a 638 by 455 client area.
     /// </summary>
     private void InitializeComponent()
     {
      this.SuspendLayout();
      // 
      // MoveExcavatorTest1Form
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(638, 455);
      this.Name = "MoveExcavatorTest1Form";
      this.Text = "MoveExcavatorTest1Form";
      this.ResumeLayout(false);

     }

    #endregion
   }

}
