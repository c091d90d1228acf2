using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ClassDefinitions;
using IxraVo;
using ZalriVia.Sensor.MathLibrary;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard
{
    /// <summary>
    /// This class is used while performing the bucket test two wizard. I t used specifically
    /// when the bucket is to high or if it is to low.
    /// </summary>
    /// <remarks>
    /// Documented by Dev05, 2008-10-10
    /// </remarks>
    internal class MoveExcavatorBucketTestTwoForm : ZalriViaForm
    {
        /// <summary>
        /// Type of excavator that, this form is in.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        private CurrentExcavatorType currentExcavatorTypeEnum;

        /// <summary>
        /// This buttons handles the back function.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        private PictureBoxButton BackButton;

        /// <summary>
        /// This buttons handles the next function.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        private PictureBoxButton NextButton;

        /// <summary>
        /// Held by the sensor handler for a whole sample and by DisposeAndClose while it marks the
        /// form as closing, so a sample that has already been delivered cannot start after that.
        /// </summary>
        private readonly object sensorDataLock = new object();
        private bool bClosing;


        /// <summary>
        /// Height of the bucket in enumeral form, should be at what level what the bucket at, at what level
        /// it should be at.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        HeightOfBucket heightOfBucketEnum;

        /// <summary>
        /// This is the text color.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        Color colTextColor;

        /// <summary>
        /// This enum shows what the test is about, or what the machine is asking.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        PointInSequenceTroubleShootWizard pointInSequenceEnum;

        /// <summary>
        /// This class checks and updates the excavator.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        ZalriVia.DrawingClasses.UpdateExcavator updateExcavator;

        /// <summary>
        /// This is the measured distance to the ground, actualy it is 180 - the distance.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        float fMeasuredDistance;

        /// <summary>
        /// Help variable for checkbucket in updateexcavator, is not used for anything.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        float fBucketHeightComparedToDiggingHeight;

        /// <summary>
        /// This is the components variables, that was added when the visually graphical designer was used.
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Class used when calculating the average of the values.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        GetAverageClass getaverageClass = new GetAverageClass();




        /// <summary>
        /// COnstructor used for bucket test two.
        /// </summary>
        /// <param name="mainMenuFormIncoming">Instance of main menu form.</param>
        /// <param name="pointInSequenceEnumIncoming">The top level enum specifying what point the wizard is at.</param>
        /// <param name="fMeasuredDistanceIncoming">The measured distance at the previous screen.</param>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        internal MoveExcavatorBucketTestTwoForm(MainMenuForm mainMenuFormIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming, float fMeasuredDistanceIncoming)
        {
            // The designer settings are applied first so that the window settings, buttons and
            // drawing done in AddControlsAndCreateObjects are not overwritten by them.
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            pointInSequenceEnum = pointInSequenceEnumIncoming;
            // This value is kept as the starting distance. It is passed on unchanged if Next or
            // Back is pressed before any sensor data arrives.
            fMeasuredDistance = fMeasuredDistanceIncoming;
            // The sensor handler is attached at the end of this call, so mainMenuForm and
            // pointInSequenceEnum must already be set before it runs.
            AddControlsAndCreateObjects();
            
        }


        /// <summary>
        /// This function is used to dispose of them form graphical designer.
        /// </summary>
        /// <param name="disposing">TRUE if managed resources should be disposed; otherwise, FALSE.</param>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MoveExcavatorBucketTestTwoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "MoveExcavatorBucketTestTwoForm";
            this.Text = "MoveExcavatorBucketTestTwoForm";
            this.ResumeLayout(false);

        }

        #endregion

        #region Standard Methods

        /// <summary>
        /// This function is used to dispose of them form graphical designer.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        internal override void DisposeAndClose()
        {
            // The handler is detached before the wait below, so no new sensor event can start once
            // the wait has begun.
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            // Taking the lock waits for a running sensor event to end, and the closing flag stops
            // any event already delivered from starting afterwards. The buttons and
            // updateExcavator are disposed after this, so a running handler never uses an object
            // that has been disposed.
            lock (sensorDataLock)
            {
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

            // The handler was already detached above. Removing a delegate that is not attached
            // does nothing, so repeating it has no effect.
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
            }

            // The controls are disposed a second time here, so Dispose on these objects must
            // tolerate being called again.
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

            

            // This must come last, because everything above still uses the form's fields.
            UseFulDisposeMethods.CloseAndDispose(this);
        }


        /// <summary>
        /// This method is used to add controls, and check for previous error messages.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            string sExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;
            currentExcavatorTypeEnum = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);
            // The view is focused on the rotation point and set to plane digging. In this test
            // only the bucket-tip-to-control-bolt distance is read, not a digging plan.
            ZalriVia.DrawingClasses.FocusSetting focusSettingRookieTestBucket = ZalriVia.DrawingClasses.FocusSetting.FocusExcavatorRotationPoint;
            Possible_Projects_OneDTwoD possibleProjectsOneDTwoD = Possible_Projects_OneDTwoD.PlaneDigging;

            colTextColor = ColorDP.ZalriViaWhite;
            updateExcavator = new ZalriVia.DrawingClasses.UpdateExcavator(currentExcavatorTypeEnum, focusSettingRookieTestBucket, possibleProjectsOneDTwoD, mainMenuForm, enumReferenceMode.RefBucket);
            // Compass, pitch and roll are ignored so that the measured distance depends only on
            // the boom, arm and bucket geometry.
            updateExcavator.bIgnoreCompass = true;
            updateExcavator.bIgnorePitchAndRoll = true;

            // Buttons and labels are drawn before the illustration, all onto the same form
            // graphics.
            ButtonSettings();
            LabelSettings();
            
            // Each part of the test shows its own bucket pose: out in the first part, level in the
            // second, in in the third. Any other value of pointInSequenceEnum draws no picture.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(CalriLio.PNGImageNamed.BucketOut_CtrlBToBucketTip_Illustration_301x293(), Graphics_ZalriViaForm);
                        break;
                    }
                case PointInSequenceTroubleShootWizard.SecondPart:
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(CalriLio.PNGImageNamed.BucketLevel_CtrlBToBucketTip_Illustration_301x254(), Graphics_ZalriViaForm);
                        break;
                    }

                case PointInSequenceTroubleShootWizard.ThirdPart:
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(CalriLio.PNGImageNamed.BucketIn_CtrlBToBucketTip_Illustration_301x294(), Graphics_ZalriViaForm);
                        break;
                    }
            }


            // The handler is subscribed last, after updateExcavator has been created, because the
            // handler uses updateExcavator straight away.
            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            
        }


        /// <summary>
        /// This method is used to signal new data is available. It also updates the excavator, and gets a new value to measured distance.
        /// </summary>
        /// <param name="sender">Who called the event.</param>
        /// <param name="e">Arguements.</param>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            lock (sensorDataLock)
            {
                if (bClosing)
                    return;

                // EquateExcavator needs these ref arguments, but only the distance read next is used
                // by this form.
                updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
                // Each reading is passed through getaverageClass, so fMeasuredDistance is a smoothed
                // value rather than the last raw sample. The value here is what Next passes on to
                // IsMeasurementBucketTestTwo.
                fMeasuredDistance = getaverageClass.fGetAverageValue(updateExcavator.fReturnDistanceFromBucketTipToControlBolt());
            }
 
        }
        #endregion



        #region Hardware Methods
        #endregion
        #region Graphical Methods
        

        /// <summary>
        /// This function is used to draw strings and graphics.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        private void LabelSettings()
        {
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    {
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExtendBucketFullyBucketTestTwo, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                        break;
                    }

                case PointInSequenceTroubleShootWizard.SecondPart:
                    {
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_BucketStraightDownBucketTestTwo, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                        break;
                    }
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    {
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TakeFullyInBucketTestTwo, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                        break;
                    }
            }
            

            // These are step numbers within the seven-step wizard. The odd steps are these move
            // screens, and the steps in between are measurement screens. Any other part shows no
            // step number.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    Graphics_ZalriViaForm.DrawString("1/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    Graphics_ZalriViaForm.DrawString("3/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                default:
                    {
                        break;
                    }
            }
            
        }

        /// <summary>
        /// This function is used to set the buttons on the form.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        private void ButtonSettings()
        {
            // retBackRect and retNextRect are computed here but never used. The buttons position
            // themselves through buttonMet.
            Point pLocation = this.Location;
            Rectangle retBackRect = new Rectangle(pLocation.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            Rectangle retNextRect = new Rectangle(200, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);


            // The first part returns to the troubleshoot menu, so it gets the regular back button.
            // Later parts step back within the wizard, so they get the wizard back button.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    {
                        BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                        BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
                        break;
                    }

                case PointInSequenceTroubleShootWizard.SecondPart:
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    {
                        BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                        BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
                        break;
                    }
            }


            // If pointInSequenceEnum is not one of the three parts, BackButton stays null.
            // DisposeAndClose checks for that null.
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);     
        }
        #endregion
        #region Button Methods


        /// <summary>
        /// This method gets called when the user presses next.
        /// It is used to determine, which form will be opened following this form.
        /// </summary>
        /// <param name="sender">Who called the event.</param>
        /// <param name="e">Arguements.</param>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            // The form is disabled first so that a second tap cannot open the next screen twice
            // before this form closes.
            this.Enabled = false;
            // The same part is passed on, because the measurement screen for this part comes next.
            // The measurement screen decides which part follows.
            new IsMeasurementBucketTestTwo(mainMenuForm, fMeasuredDistance, pointInSequenceEnum) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// This method gets called when the user presses back.
        /// It is used to determine, which form will be opened following this form.
        /// </summary>
        /// <param name="sender">Who called the event.</param>
        /// <param name="e">Arguements.</param>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;
            // Back opens the measurement screen of the previous part, not the previous move
            // screen. So the operator re-checks the last measured value before moving the bucket
            // again.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    {
                        new MainTroubleshoot_form(mainMenuForm) { Visible = true }.Activate();
                        break;
                    }
                case PointInSequenceTroubleShootWizard.SecondPart:
                    {
                        new IsMeasurementBucketTestTwo(mainMenuForm, fMeasuredDistance, PointInSequenceTroubleShootWizard.FirstPart) { Visible = true }.Activate();
                        break;
                    }
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    {
                        new IsMeasurementBucketTestTwo(mainMenuForm, fMeasuredDistance, PointInSequenceTroubleShootWizard.SecondPart) { Visible = true }.Activate();
                        break;
                    }
            }

            DisposeAndClose();
        }
        #endregion
        #region Enums

        /// <summary>
        /// A temporary button enum, used to when buttons are added to the forms.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        private enum enumTypeOfButtonPressed
        {
            BackButton,
            NextButton
        }
        #endregion

    }
}
