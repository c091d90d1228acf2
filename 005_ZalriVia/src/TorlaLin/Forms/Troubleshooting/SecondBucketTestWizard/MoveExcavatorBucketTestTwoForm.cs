/*
 * Runs one step of a three-part bucket troubleshooting wizard, with the part picked by
 * pointInSequenceEnum. It draws that part's instruction, illustration and step counter. It then
 * listens to the main menu's serial port supervisor, and each sensor sample updates an
 * UpdateExcavator pose and stores the bucket-tip-to-control-bolt distance in fMeasuredDistance.
 * Next passes that distance and the same part to IsMeasurementBucketTestTwo. Back opens the
 * previous step instead. In both cases DisposeAndClose then unhooks the sensor event and uses
 * sensorDataLock and bClosing to keep samples from using updateExcavator once it is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

// Utilities
using ZalriVia;
using ZalriVia.Presentation.Components;

// References
using TorlaLin.Controls;
using TorlaLin.DrawingClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using TorlaLin.Mathematics;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;
using ZalriVia.Sensor.MathLibrary;
using ZalriVia.Sensor.SerialPortIO;
namespace TorlaLin.Forms.Troubleshooting.SecondBucketTestWizard
{
    public partial class MoveExcavatorBucketTestTwoForm : ZalriViaForm
    {
        /// <summary>
        /// Held by the sensor handler for a whole sample and by DisposeAndClose while it marks the
        /// form as closing, so a sample that has already been delivered cannot start after that.
        /// </summary>
        readonly object sensorDataLock = new object();
        /// <summary>
        /// Starts false and is set true only inside DisposeAndClose, under sensorDataLock, and
        /// never reset. From then on every sensor sample returns at once.
        /// </summary>
        bool bClosing;

        CurrentExcavatorType currentExcavatorTypeEnum;
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        
        /// <summary>
        /// Written by ref on each sample by EquateExcavator together with
        /// fBucketHeightComparedToDiggingHeight. Nothing else in this form reads it.
        /// </summary>
        HeightOfBucket heightOfBucketEnum;
        Color colTextColor;
        PointInSequenceTroubleShootWizard pointInSequenceEnum;

        enum enumTypeOfButtonPressed { BackButton, NextButton };
        /// <summary>
        /// One instance is created with the form, and every distance reading of this step is passed
        /// through it.
        /// </summary>
        GetAverageClass getaverageClass = new GetAverageClass();

        /// <summary>
        /// Created in AddControlsAndCreateObjects, used only inside the locked sensor handler, and
        /// disposed in DisposeAndClose after bClosing is set.
        /// </summary>
        ZalriVia.DrawingClasses.UpdateExcavator updateExcavator;
        /// <summary>
        /// Starts as the value handed in by the previous step and is overwritten by each sample
        /// that completes without an exception. If no sample arrives before a button is pressed,
        /// the incoming value is passed on unchanged; for example, an incoming 1.25 reaches
        /// IsMeasurementBucketTestTwo as 1.25.
        /// </summary>
        float fMeasuredDistance;
        float fBucketHeightComparedToDiggingHeight;

        /// <summary>
        /// mainMenuForm and pointInSequenceEnum must be assigned before AddControlsAndCreateObjects
        /// runs, because it reads both to build the pose model, buttons, text and illustration.
        /// </summary>
        public MoveExcavatorBucketTestTwoForm(MainMenuForm mainMenuFormIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming, float fMeasuredDistanceIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            pointInSequenceEnum = pointInSequenceEnumIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Called by both button handlers after the next form has been shown. The sensor event is
        /// removed first, then the closing flag is set under the lock, then the buttons and
        /// updateExcavator are disposed, and finally the form itself is closed.
        /// </summary>
        public override void DisposeAndClose()
        {
            // event unit listener from mainmenuform
            if (mainMenuForm != null)
            {
                // Removing the handler first means the supervisor delivers no further samples to
                // this form. A sample already in progress is handled by the lock below.
                mainMenuForm.serialPortSupervisor.NewSensorData
                    -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            // Taking the lock waits for a running sample to end, and the closing flag stops any
            // sample already delivered from starting afterwards, so updateExcavator is not
            // disposed while EquateExcavator or the distance read is still using it.
            lock (sensorDataLock)
            {
                bClosing = true;
            }

            if (BackButton != null)
                BackButton.Dispose();

            if (NextButton != null)
                NextButton.Dispose();

            if (updateExcavator != null)
                updateExcavator.Dispose();

            // event unit listener from mainmenuform
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData
                    -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);

            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);

            if (NextButton != null)
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);

            if (BackButton != null)
                BackButton.Dispose();

            if (NextButton != null)
                NextButton.Dispose();

            if (updateExcavator != null)
                updateExcavator.Dispose();

            // Runs last, once the buttons, the pose model and the event hooks have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Builds the pose model, draws the step, and only then subscribes to sensor data. Because
        /// the subscription comes last, no sample can reach the handler before updateExcavator
        /// exists.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            string sExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;
            currentExcavatorTypeEnum = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);
            ZalriVia.DrawingClasses.FocusSetting focusSetting = ZalriVia.DrawingClasses.FocusSetting.FocusExcavatorRotationPoint;
            Possible_Projects_OneDTwoD enumPossible = Possible_Projects_OneDTwoD.PlaneDigging;
            colTextColor = TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite;
            // The pose model uses plane digging, focus on the excavator rotation point and the
            // bucket reference mode, for the excavator type read just above.
            updateExcavator = new ZalriVia.DrawingClasses.UpdateExcavator(currentExcavatorTypeEnum,
                focusSetting, enumPossible, mainMenuForm, enumReferenceMode.RefBucket);
            updateExcavator.bIgnoreCompass = true;
            updateExcavator.bIgnorePitchAndRoll = true;
            // Only the pose is read here; the GNSS modes' surface check needs the digging window's project surface.
            updateExcavator.bSkipSurfaceCheck = true;

            // Both methods branch on pointInSequenceEnum, so they depend on the constructor having
            // set it.
            ButtonSettings(); LabelSettings();

            // The illustration is drawn straight onto the form's graphics. A value other than the
            // three parts draws no illustration.
            switch (pointInSequenceEnum)
            {
                // outside
                case PointInSequenceTroubleShootWizard.FirstPart:
                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(ImageFileRetriever.BucketOut_CtrlBToBucketTip_Illustration_301x293(), Graphics_ZalriViaForm);
                    break;

                case PointInSequenceTroubleShootWizard.SecondPart:
                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(ImageFileRetriever.BucketLevel_CtrlBToBucketTip_Illustration_301x254(), Graphics_ZalriViaForm);
                    break;

                    // inside
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(ImageFileRetriever.BucketIn_CtrlBToBucketTip_Illustration_301x294(), Graphics_ZalriViaForm);
                    break;
            }

            // event unit listener from mainmenuform
            mainMenuForm.serialPortSupervisor.NewSensorData
                += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

        }

        #region the sensor data in string format handling

        // update the Form in here.
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // A whole sample runs under the lock, so DisposeAndClose cannot set bClosing and then
            // dispose updateExcavator while EquateExcavator or the distance read is in progress.
            lock (sensorDataLock)
            {
                if (bClosing)
                    return;

                try
                {
                    // The true argument is passed through as it stands. The height and its
                    // classification come back through the two ref fields.
                    updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);

                    // The distance is read only after EquateExcavator has updated the pose for
                    // this sample. If either call throws, the catch drops the whole sample and
                    // fMeasuredDistance keeps its last value.
                    fMeasuredDistance = getaverageClass.fGetAverageValue(updateExcavator.fReturnDistanceFromBucketTipToControlBolt());
                }
                catch (Exception)
                { }
            }
        }


        #endregion



        /// <summary>
        /// Draws text directly on Graphics_ZalriViaForm rather than adding label controls. The
        /// first switch draws the part's instruction; the second draws the machine mode line and
        /// the step counter.
        /// </summary>
        private void LabelSettings()
        {
            // One brush serves all three instruction cases. Its colour comes from the main menu's
            // graphic parameters.
            SolidBrush brushTellWhatToDo = new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor);
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    // The instruction box starts at (10, 40) with the troubleshoot label width and
                    // height. The whole rectangle, and the font, are then scaled by
                    // AdjustToScreenSize.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExtendBucketFullyBucketTestTwo,
                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                            brushTellWhatToDo,
                                                            SizeAndLocationClass.AdjustToScreenSize(
                                                            new RectangleF(10.0f,
                                                                40.0f,
                                                                mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth,
                                                                mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_BucketStraightDownBucketTestTwo,
                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                            brushTellWhatToDo,
                                                            SizeAndLocationClass.AdjustToScreenSize(
                                                            new RectangleF(10.0f,
                                                                40.0f,
                                                                mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth,
                                                                mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TakeFullyInBucketTestTwo,
                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                            brushTellWhatToDo,
                                                            SizeAndLocationClass.AdjustToScreenSize(
                                                            new RectangleF(10.0f,
                                                                40.0f,
                                                                mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth,
                                                                mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                    break;
            }

            // Each part shows its own counter: FirstPart 1/7, SecondPart 3/7, ThirdPart 5/7. The
            // mode line is placed relative to the form's Location.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    // The counter's x is the screen width minus the scaled sum of its side
                    // distance and label width, which places it against the right edge. For
                    // example, with a width of 800 and a scaled sum of 100, it is drawn at x =
                    // 700.
                    Graphics_ZalriViaForm.DrawString("1/7",
                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(
                                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                                mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    Graphics_ZalriViaForm.DrawString("3/7",
                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(
                                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                                mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    Graphics_ZalriViaForm.DrawString("5/7",
                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(
                                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                                mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
            }
        }

        /// <summary>
        /// Picks the back button by part and then always adds the Next button. A value other than
        /// the three parts leaves BackButton null, which the null checks in DisposeAndClose allow.
        /// </summary>
        private void ButtonSettings()
        {
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    // Only the first part gets the regular back button, matching
                    // BackButton_Pressed, where FirstPart leaves the wizard for the
                    // troubleshooting menu.
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;

                case PointInSequenceTroubleShootWizard.SecondPart:
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;
            }

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
        }

        /// <summary>
        /// The form is disabled first so no further input reaches it while the next form is built.
        /// The latest fMeasuredDistance and the same part are passed on, and this form closes only
        /// after the next one is active.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            new IsMeasurementBucketTestTwo(mainMenuForm, fMeasuredDistance, pointInSequenceEnum) { Visible = true }.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Each part goes back one step. FirstPart returns to the troubleshooting main form;
        /// SecondPart and ThirdPart open the measurement form of the part before them, carrying the
        /// current fMeasuredDistance.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    new MainTroubleshoot_form(mainMenuForm) { Visible = true }.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    new IsMeasurementBucketTestTwo(mainMenuForm, fMeasuredDistance, PointInSequenceTroubleShootWizard.FirstPart) { Visible = true }.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    new IsMeasurementBucketTestTwo(mainMenuForm, fMeasuredDistance, PointInSequenceTroubleShootWizard.SecondPart) { Visible = true }.Activate();
                    break;
            }

            DisposeAndClose();
        }
    }
}
