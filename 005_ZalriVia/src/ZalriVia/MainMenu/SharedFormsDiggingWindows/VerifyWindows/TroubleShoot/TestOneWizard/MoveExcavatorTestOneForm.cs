/*
 * Guides one arm position of the first troubleshooting test. Depending on pointInSequenceEnum, it
 * draws the arm-out, arm-straight-down or arm-in instruction, picture and step number, and
 * meanwhile measures the distance between two bolts of the excavator model from live sensor data.
 * AddControlsAndCreateObjects builds an UpdateExcavator and subscribes to the serial port
 * supervisor's NewSensorData event. Each event updates the model and stores an averaged
 * boom-bolt-to-bucket-bolt length in fMeasuredDistance. Next and Back hand that value to
 * IsMeasurementTestOne, except that Back from the first part returns to the main troubleshoot
 * form. sensorLock and bClosing keep the sensor handler from using updateExcavator once
 * DisposeAndClose has started.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.GraphicClasses;
using ZalriVia.Sensor.MathLibrary;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using Microsoft.WindowsMobile.DirectX;
using ZalriVia.DrawingClasses;
using Microsoft.Win32;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.TestOneWizard
{
    //This form tells the user to move the excavator
    internal class MoveExcavatorTestOneForm : ZalriViaForm
    {
        #region Variables

        #region Excavator variables
        /// <summary>
        /// Read from the current excavator in AddControlsAndCreateObjects and passed to the
        /// UpdateExcavator constructor.
        /// </summary>
        private CurrentExcavatorType currentExcavatorTypeEnum;
        #endregion

        #region Button, label and listbox variables

        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private HeightOfBucket heightOfBucketEnum;
        private Color colTextColor;

        /// <summary>
        /// Selects which of the three arm positions this form shows. It drives the picture, the
        /// labels, the Back button type and where Back and Next lead.
        /// </summary>
        PointInSequenceTroubleShootWizard pointInSequenceEnum;
        #endregion
        #region Additional
        /// <summary>
        /// Created in AddControlsAndCreateObjects before the sensor event is subscribed, and
        /// disposed in DisposeAndClose. The event handler uses it only inside sensorLock.
        /// </summary>
        UpdateExcavator updateExcavator;
        /// <summary>
        /// Starts as the value the caller passes in and is replaced by the averaged bolt distance
        /// on each sensor event. If Next or Back is pressed before any event arrives, the incoming
        /// value is passed on unchanged.
        /// </summary>
        float fMeasuredDistance;
        /// <summary>
        /// Both this and heightOfBucketEnum are written by EquateExcavator through ref on every
        /// sensor event.
        /// </summary>
        float fBucketHeightComparedToDiggingHeight;
        /// <summary>
        /// Guards updateExcavator and bClosing between the serial-port event handler and
        /// DisposeAndClose.
        /// </summary>
        private readonly object sensorLock = new object();
        /// <summary>
        /// Set once, under sensorLock, in DisposeAndClose. The handler checks it under the same
        /// lock and returns without touching the disposed updateExcavator.
        /// </summary>
        private bool bClosing = false;
        /// <summary>
        /// One instance lives as long as the form, so every sensor reading for this arm position
        /// goes through the same averaging object.
        /// </summary>
        GetAverageClass getaverageClass = new GetAverageClass();

        #endregion
        #endregion

        #region Dispose

        /// <summary>
        /// Standard form disposal: the container is released only on an explicit dispose, and then
        /// the base form releases its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #endregion

        //What is required during MoveExcavatorTest1Form construction
        #region Constructors

        private void InitializeComponent( )
        {
            this.SuspendLayout( );
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "MoveExcavatorTest1Form";
            this.Text = "MoveExcavatorTest1Form";
            this.ResumeLayout( false );
        }

         /// <summary>
         /// All three arguments are stored before AddControlsAndCreateObjects. That method reads
         /// mainMenuForm and pointInSequenceEnum and starts the sensor updates that overwrite
         /// fMeasuredDistance.
         /// </summary>
         internal MoveExcavatorTestOneForm( MainMenuForm mainMenuFormIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming, float fMeasuredDistanceIncoming)
        {
            InitializeComponent( );
            mainMenuForm = mainMenuFormIncoming;
            pointInSequenceEnum = pointInSequenceEnumIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;
            AddControlsAndCreateObjects( );
        }

         #region Create Objects
         internal override void AddControlsAndCreateObjects()
         {
             #region Make window variables and methods
             mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
             string strExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;

             currentExcavatorTypeEnum = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);

             FocusSetting focusSettingCurrentEnum = FocusSetting.FocusExcavatorRotationPoint;
             Possible_Projects_OneDTwoD enumOneDTwoD = Possible_Projects_OneDTwoD.PlaneDigging;
             colTextColor = ColorDP.ZalriViaWhite;
             updateExcavator = new UpdateExcavator(currentExcavatorTypeEnum, focusSettingCurrentEnum, enumOneDTwoD, mainMenuForm, enumReferenceMode.RefBucket);
             // Both ignore flags are set before the NewSensorData subscription at the end of this
             // method, so every EquateExcavator call from the handler runs with them set.
             updateExcavator.bIgnoreCompass = true;
             updateExcavator.bIgnorePitchAndRoll = true;
             ButtonSettings();
             LabelSettings();
             #endregion
             // Draws the illustration for the current arm position onto the form graphics: arm out
             // for the first part, arm down for the second and arm in for the third.
             switch (pointInSequenceEnum)
             {
                 case PointInSequenceTroubleShootWizard.FirstPart:
                     mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(CalriLio.PNGImageNamed.ArmOut_Illustration_301x202(), Graphics_ZalriViaForm);
                     break;
                 case PointInSequenceTroubleShootWizard.SecondPart:
                     mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(CalriLio.PNGImageNamed.ArmDown_Illustration_301x260(), Graphics_ZalriViaForm);
                     break;
                 case PointInSequenceTroubleShootWizard.ThirdPart:
                     mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(CalriLio.PNGImageNamed.ArmIn_Illustration_301x238(), Graphics_ZalriViaForm);
                     break;
             }
             // Subscribing last means no sensor event can reach the handler before updateExcavator
             // exists. The matching removal is the first step of DisposeAndClose.
             mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
         }
 
          #region Labels

         private void LabelSettings()
         {
             // Draws the instruction for the current part in the 20 pt font. The text sits inside
             // a rectangle at (10,40) sized by the troubleshoot label width and height, all scaled
             // to the screen.
             switch (pointInSequenceEnum)
             {
                 case PointInSequenceTroubleShootWizard.FirstPart:
                      Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_MoveArmOut, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                     break;
                 case PointInSequenceTroubleShootWizard.SecondPart:
                     Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ArmStraightDown, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                     break;
                 case PointInSequenceTroubleShootWizard.ThirdPart:
                     Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_MoveArmIn, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                     break;
             }
             // Each part also draws the machine mode label and its own step number: 1/7 for the
             // first part, 3/7 for the second and 5/7 for the third.
             switch (pointInSequenceEnum)
             {
                 case PointInSequenceTroubleShootWizard.FirstPart:
                     Graphics_ZalriViaForm.DrawString
                         (
                             mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                             new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                             this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                             this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                         );
                     // The step number's x is the screen width minus the scaled sum of the side
                     // distance and the label width. For example, with a width of 640, a distance
                     // of 10 and a label width of 50, and AdjustToScreenSize leaving 60 unchanged,
                     // x is 580.
                     Graphics_ZalriViaForm.DrawString("1/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                     break;
                 case PointInSequenceTroubleShootWizard.SecondPart:
                     Graphics_ZalriViaForm.DrawString
                         (
                             mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                             new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                             this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                             this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                         );
                     Graphics_ZalriViaForm.DrawString("3/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                     break;
                 case PointInSequenceTroubleShootWizard.ThirdPart:
                     Graphics_ZalriViaForm.DrawString
                         (
                             mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                             new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                             this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                             this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                         );
                     Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                     break;
             }
         }

         #endregion

          #region DisposeAndClose

         internal override void DisposeAndClose()
         {
             if (mainMenuForm != null)//should not be necessary here
             {
                 // The handler is removed before the lock is taken. Events raised after this no
                 // longer call the handler, and a call already running is waited for by the lock
                 // below. Removing a freshly built delegate works because delegates compare equal
                 // when their target and method match.
                 mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
             }

             // Holds here while a reading that already started is still using updateExcavator.
             lock (sensorLock)
             {
                 // From here on, any handler call that gets the lock returns at once, so no
                 // reading is in progress when updateExcavator is disposed below.
                 bClosing = true;
             }

             if (BackButton != null)
             {
                 BackButton.Dispose();
             }
             if (NextButton != null)
             {
                 NextButton.Dispose();
             }
             if (updateExcavator != null)
             {
                 updateExcavator.Dispose();
             }
             if (mainMenuForm != null)//should not be necessary here
             {
                 mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
             }

             // Handlers are detached so the buttons keep no delegate that refers back to this
             // form.
             if (BackButton != null)
             {
                 BackButton.Pressed -= new EventHandler(BackButton_Pressed);
             }
             if (BackButton != null)
             {
                 BackButton.Pressed -= new EventHandler(BackButton_Pressed);
             }
             if (NextButton != null)
             {
                 NextButton.Pressed -= new EventHandler(NextButton_Pressed);
             }

             if (BackButton != null)
             {
                 BackButton.Dispose();
             }
             if (NextButton != null)
             {
                 NextButton.Dispose();
             }
             if (updateExcavator != null)
             {
                 updateExcavator.Dispose();
             }
             //sets the local instances references to null, so the garbage collecter can do its work
             UseFulDisposeMethods.CloseAndDispose(this);
         }

        #endregion

         #endregion

        #endregion
        #region Button settings

        void ButtonSettings()
        {
            Point comPo;
            comPo = this.Location;
            Rectangle changeMachineButton = new Rectangle(comPo.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            Rectangle changeExcavatorButton = new Rectangle(200, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            // The first part gets the regular back button, matching BackButton_Pressed, where the
            // first part leaves the wizard for the main troubleshoot form. The later parts get the
            // wizard back button. For any other value BackButton stays null, which the null checks
            // in DisposeAndClose allow for.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.SecondPart:
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;
                case PointInSequenceTroubleShootWizard.FirstPart:
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;
            }

            //add next button to the form
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            // Next is created and wired for every part.
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form blocks further presses while the next form opens and this one
            // closes.
            this.Enabled = false;
            // Next stays on the same part: IsMeasurementTestOne receives this part together with
            // the latest averaged distance.
            IsMeasurementTestOne IsMeasurementTestOneInContext = new IsMeasurementTestOne(mainMenuForm, fMeasuredDistance, pointInSequenceEnum);
            IsMeasurementTestOneInContext.Visible = true;
            IsMeasurementTestOneInContext.Activate();

            this.DisposeAndClose();
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // Back steps one part earlier. The first part returns to MainTroubleshoot_form, the
            // second opens IsMeasurementTestOne for the first part and the third opens it for the
            // second part, each with the current fMeasuredDistance.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    MainTroubleshoot_form MainTroubleshootInContext = new MainTroubleshoot_form(mainMenuForm);
                    MainTroubleshootInContext.Visible = true;
                    MainTroubleshootInContext.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    IsMeasurementTestOne IsMeasurementTestOneInContextSecondPart = new IsMeasurementTestOne(mainMenuForm, fMeasuredDistance, PointInSequenceTroubleShootWizard.FirstPart);
                    IsMeasurementTestOneInContextSecondPart.Visible = true;
                    IsMeasurementTestOneInContextSecondPart.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    IsMeasurementTestOne IsMeasurementTestOneInContextThirdPart = new IsMeasurementTestOne(mainMenuForm, fMeasuredDistance, PointInSequenceTroubleShootWizard.SecondPart);
                    IsMeasurementTestOneInContextThirdPart.Visible = true;
                    IsMeasurementTestOneInContextThirdPart.Activate();
                    break;
            }

            // Closes this form after whichever target was opened. If no case matched, nothing
            // opens and the form still closes.
            this.DisposeAndClose();
        }

        private enum enumTypeOfButtonPressed
        {
            BackButton,
            NextButton
        }

        #endregion

        #region SerialPorts

        /// <summary>
        /// Runs for each NewSensorData event raised by the serial port supervisor, until
        /// DisposeAndClose unsubscribes it.
        /// </summary>
        void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            lock (sensorLock)
            {
                if (bClosing)
                {
                    return;
                }
                // The bolt positions are read only after EquateExcavator returns, so they reflect
                // the model state this call leaves in updateExcavator.
                updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
                // Subtracting the boom bolt position from the bucket bolt position gives the
                // vector between them, and its Length is the straight-line distance. For example,
                // (3,4,0) minus (0,0,0) has a length of 5.
                Microsoft.WindowsMobile.DirectX.Vector3 vVectorFromModelTopRoundPointToBucketBolt = updateExcavator.vPosBucketBolt - updateExcavator.vPosBoomBolt;
                // The raw distance is fed to the shared averaging object, and fMeasuredDistance
                // takes whatever fGetAverageValue returns rather than the single reading.
                fMeasuredDistance = getaverageClass.fGetAverageValue(vVectorFromModelTopRoundPointToBucketBolt.Length());
            }
        }

        #endregion
    }
}
