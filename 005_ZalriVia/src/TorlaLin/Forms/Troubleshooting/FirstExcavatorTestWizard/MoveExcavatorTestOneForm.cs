/*
 * Shows one arm-movement step of the first excavator troubleshooting wizard and keeps measuring
 * the distance between the bucket bolt and the boom bolt while the operator moves the arm. The
 * constructor stores the main menu, the wizard part and the distance carried in from the previous
 * form before building anything, because the setup reads all three. Setup draws the step's
 * illustration and instruction text, creates the buttons and subscribes to the serial port's
 * sensor event. Each sensor event runs the excavator model, smooths the new bolt-to-bolt length
 * and overwrites the stored distance. Next and Back hand that distance to the form they open.
 * Teardown goes through DisposeAndClose, which coordinates with the sensor handler through a
 * shared lock and flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin;
using Microsoft.DirectX;
using TorlaLin.Mathematics;
using TorlaLin.Controls;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;
using ZalriVia.Sensor.MathLibrary;
using ZalriVia;

namespace TorlaLin.Forms.Troubleshooting.FirstExcavatorTestWizard
{
    public class MoveExcavatorTestOneForm : ZalriViaForm
    {
        //Category settings
        ZalriVia.CurrentExcavatorType currentExcavatorTypeEnum;

        //Win forms
        TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.Controls.PictureBoxButton NextButton;
        ZalriVia.HeightOfBucket heightOfBucketEnum;
        Color colTextColor;
        PointInSequenceTroubleShootWizard pointInSequenceEnum;


        ZalriVia.DrawingClasses.UpdateExcavator updateExcavator;


        float fMeasuredDistance;
        float fBucketHeightComparedToDiggingHeight;


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Guards bClosing, and keeps the sensor handler's use of updateExcavator from overlapping
        /// with teardown.
        /// </summary>
        private readonly object sensorLock = new object();
        /// <summary>
        /// Set once, under sensorLock, by DisposeAndClose; after that the sensor handler returns
        /// without touching updateExcavator.
        /// </summary>
        private bool bClosing = false;
        /// <summary>
        /// Keeps the running state of the smoothed distance, so each reading is averaged with
        /// earlier ones for as long as this form lives.
        /// </summary>
        GetAverageClass getaverageClass = new GetAverageClass();
        public MoveExcavatorTestOneForm(MainMenuForm mainMenuFormIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming, float fMeasuredDistanceIncoming)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // The fields must be assigned before AddControlsAndCreateObjects runs, because it
            // reads mainMenuForm and pointInSequenceEnum to pick the buttons, texts and picture.
            mainMenuForm = mainMenuFormIncoming;
            pointInSequenceEnum = pointInSequenceEnumIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;
            AddControlsAndCreateObjects();
        }

        public override void DisposeAndClose()
        {
            if (mainMenuForm != null)
            {
                // Unsubscribing first stops new sensor events from reaching this form.
                mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            // Taking the lock waits for any handler that is already running to finish. Any handler
            // that gets the lock afterwards sees bClosing and returns, so updateExcavator can then
            // be disposed without a sensor event still using it.
            lock (sensorLock)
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

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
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

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            string strExamplesSaved = mainMenuForm.ex.GetCurrentExcavatorName;
            currentExcavatorTypeEnum = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);

            ZalriVia.DrawingClasses.FocusSetting settingFocus = ZalriVia.DrawingClasses.FocusSetting.FocusExcavatorRotationPoint;
            Possible_Projects_OneDTwoD projectsEnumType = Possible_Projects_OneDTwoD.PlaneDigging;

            colTextColor = DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite;

            // The model is built for the current excavator type. It focuses on the rotation point,
            // uses plane digging as the project type and takes the bucket as its reference.
            updateExcavator = new ZalriVia.DrawingClasses.UpdateExcavator(currentExcavatorTypeEnum, settingFocus, projectsEnumType, mainMenuForm, enumReferenceMode.RefBucket);
            // Only the bolt positions are read from the model, so compass, pitch and roll input
            // are switched off.
            updateExcavator.bIgnoreCompass = true;
            updateExcavator.bIgnorePitchAndRoll = true;
            // Only the pose is read here; the GNSS modes' surface check needs the digging window's project surface.
            updateExcavator.bSkipSurfaceCheck = true;

            ButtonSettings();
            LabelSettings();

            // Each wizard part gets its own illustration. A value outside the three parts draws no
            // picture.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(ZalriVia.Presentation.Components.ImageFileRetriever.ArmOut_Illustration_301x202(), Graphics_ZalriViaForm);
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:  
                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(ZalriVia.Presentation.Components.ImageFileRetriever.ArmDown_Illustration_301x260(), Graphics_ZalriViaForm);
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(ZalriVia.Presentation.Components.ImageFileRetriever.ArmIn_Illustration_301x238(), Graphics_ZalriViaForm);
                    break;
            }

            // Subscribing last means sensor events reach this form only after updateExcavator and
            // the buttons exist.
            mainMenuForm.serialPortSupervisor.NewSensorData += new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
        }
        /// <summary>
        /// Draws straight onto the form's graphics surface instead of creating label controls.
        /// Sizes and rectangles go through AdjustToScreenSize so they scale with the screen.
        /// </summary>
        private void LabelSettings()
        {
            // The instruction text changes with the part: move the arm out, hold it straight down,
            // or move it in. It is placed at a fixed scaled offset of 10, 40.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_MoveArmOut, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                    break;

                case PointInSequenceTroubleShootWizard.SecondPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ArmStraightDown, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                    break;

                case PointInSequenceTroubleShootWizard.ThirdPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_MoveArmIn, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                    break;
            }

            // Draws the current machine mode at the top-left, and a step counter whose x position
            // is measured back from the right edge of the screen resolution. The counter reads
            // 1/7, 3/7 and 5/7 for the three parts.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                           SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    Graphics_ZalriViaForm.DrawString("1/7",
                           SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                           mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;

                case PointInSequenceTroubleShootWizard.SecondPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                           SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                       Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    Graphics_ZalriViaForm.DrawString("3/7",
                           SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                           mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;

                case PointInSequenceTroubleShootWizard.ThirdPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                           SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                       Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    Graphics_ZalriViaForm.DrawString("5/7",
                           SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                           mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
            }
            return;
        }
        /// <summary>
        /// The back button depends on the part. The first part gets the regular back button,
        /// because Back leaves the wizard from there. The later parts get the wizard back button.
        /// </summary>
        private void ButtonSettings()
        {
            int DistanceFromSide = Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide;
            Rectangle rectForBackButton = new Rectangle(DistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);

            int NextButtonFromSide = 200;
            Rectangle rectForNextButton = new Rectangle(NextButtonFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
                mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;

                case PointInSequenceTroubleShootWizard.SecondPart:
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;
            }
            // Every part uses the same wizard Next button. Its Pressed handler is detached again
            // in DisposeAndClose.
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
        }
        /// <summary>
        /// Disabling the form blocks further input while the next form is built. That form is shown
        /// before this one closes, so a window stays visible throughout.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // The averaged distance and the same part are handed on, so the next form evaluates
            // the measurement this step produced.
            IsMeasurementTestOne f = new IsMeasurementTestOne(mainMenuForm, fMeasuredDistance, pointInSequenceEnum);
            f.Visible = true;
            f.Activate();
            DisposeAndClose();
        }
        /// <summary>
        /// Back goes one form earlier. From the first part that is the main troubleshooting menu.
        /// From a later part it is the measurement form of the previous part, opened with the
        /// current distance.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    MainTroubleshoot_form f = new MainTroubleshoot_form(mainMenuForm);
                    f.Visible = true;
                    f.Activate();
                    break;

                case PointInSequenceTroubleShootWizard.SecondPart:
                    IsMeasurementTestOne f1 = new IsMeasurementTestOne(mainMenuForm, fMeasuredDistance, PointInSequenceTroubleShootWizard.FirstPart);
                    f1.Visible = true;
                    f1.Activate();
                    break;

                case PointInSequenceTroubleShootWizard.ThirdPart:
                    IsMeasurementTestOne f2 = new IsMeasurementTestOne(mainMenuForm, fMeasuredDistance, PointInSequenceTroubleShootWizard.SecondPart);
                    f2.Visible = true;
                    f2.Activate();
                    break;
            }

            DisposeAndClose();
        }
        /// <summary>
        /// Runs on each new-sensor-data event, under sensorLock so it cannot overlap with teardown.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, System.EventArgs e)
        {
            lock (sensorLock)
            {
                if (bClosing)
                {
                    return;
                }
                // Brings the model up to date with the latest sensor data before the bolt
                // positions are read.
                updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
                // The distance is the straight-line length between the two bolt positions. For
                // example, bolts at (0,0,0) and (3,4,0) give 5.
                Vector3 vOne = updateExcavator.vPosBucketBolt - updateExcavator.vPosBoomBolt;
                // Only the averaged value is kept, so a single noisy reading moves the stored
                // distance only partly.
                fMeasuredDistance = getaverageClass.fGetAverageValue(vOne.Length());
            }
        }
        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "MoveExcavatorTest1Form";
            this.Text = "MoveExcavatorTest1Form";
            this.ResumeLayout(false);

        }
        private enum enumTypeOfButtonPressed
        {
            BackButton = 0,
            NextButton = 1
        }
        #endregion


    }
}
