/*
 * Guides the operator through one arm position of the boom test and measures a distance live from
 * sensor data. The position is arm out, arm straight down or arm in, for wizard steps 1, 3 and 5.
 * AddControlsAndCreateObjects creates an UpdateExcavator model, draws the instruction text, step
 * number and position picture, and subscribes to NewSensorData last. On each sensor update,
 * serialPortSupervisor_NewSensorData recomputes the pose, takes the length between the bucket bolt
 * and the articulated-boom bolt, and stores a running average in fMeasuredDistance. Next hands
 * that value to the confirmation screen for the same position. Back leaves the wizard from
 * FirstPart, or otherwise returns to the previous confirmation screen. The handler and
 * DisposeAndClose share sensorDataLock and bClosing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms.Sensor;
using Microsoft.DirectX;
using ZalriVia.DrawingClasses;
using TorlaLin.Enums;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Mathematics;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Troubleshooting.DetailWindows;
using ZalriVia;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;
using ZalriVia.Sensor.MathLibrary;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Forms.Troubleshooting.ArticBoom_BB_ABB_TestWizard
{
    public partial class MoveExcavatorArticBoom_BB_ABB_TestForm : ZalriViaForm
    {
        private PictureBoxButton DetailsButton;
        /// <summary>
        /// Read from the main menu's machine data and passed into the UpdateExcavator constructor.
        /// </summary>
        private CurrentExcavatorType currentExcavatorTypeEnum;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        /// <summary>
        /// Guards updateExcavator, fMeasuredDistance and bClosing between the sensor handler and
        /// DisposeAndClose.
        /// </summary>
        private readonly object sensorDataLock = new object();
        /// <summary>
        /// Set to true under the lock during closing. After that, any sensor update still delivered
        /// returns without touching the model.
        /// </summary>
        private bool bClosing;
        private HeightOfBucket heightOfBucketEnum;
        private Color colTextColor;
        private PointInSequenceTroubleShootWizard pointInSequenceEnum;
        /// <summary>
        /// Each new bolt-to-bolt length is fed into this instance, and the value it returns becomes
        /// fMeasuredDistance.
        /// </summary>
        GetAverageClass getaverageClass = new GetAverageClass();
        private UpdateExcavator updateExcavator;
        /// <summary>
        /// Starts as the value given to the constructor. It is replaced on every sensor update, so
        /// Next and Back pass on either the incoming value or the latest average.
        /// </summary>
        private float fMeasuredDistance;
        /// <summary>
        /// Receives a value by ref from EquateExcavator on each update, together with
        /// heightOfBucketEnum.
        /// </summary>
        private float fBucketHeightComparedToDiggingHeight;

        private enum enumTypeOfButtonPressed
        {
            BackButton = 0,
            NextButton = 1,
        }
        /// <summary>
        /// mainMenuForm must be assigned before AddControlsAndCreateObjects, because every setup
        /// step reads it.
        /// </summary>
        public MoveExcavatorArticBoom_BB_ABB_TestForm(MainMenuForm mainMenuFormIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming, float fMeasuredDistanceIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.pointInSequenceEnum = pointInSequenceEnumIncoming;
            this.fMeasuredDistance = fMeasuredDistanceIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Order matters here. The handler is unhooked first so no new sensor update can start. Taking
        /// sensorDataLock then waits until an update already running has finished. Only after that
        /// are updateExcavator and the buttons disposed, since the handler reads updateExcavator.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); }
            lock (sensorDataLock)
            {
                bClosing = true;
            }
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (updateExcavator != null) { updateExcavator.Dispose(); }
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); }
            if (DetailsButton != null) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (updateExcavator != null) { updateExcavator.Dispose(); }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        public override void AddControlsAndCreateObjects()
        {
            // Window settings are applied before any button is created or anything is drawn.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            _ = mainMenuForm.ex.GetCurrentExcavatorName;
            currentExcavatorTypeEnum = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);
            FocusSetting focusSettingEnum = FocusSetting.FocusExcavatorRotationPoint;
            Possible_Projects_OneDTwoD possible_Projects_OneDTwoDEnum = Possible_Projects_OneDTwoD.PlaneDigging;
            colTextColor = ColorDP.ZalriViaWhite;

            // Model built for the current machine type, with rotation-point focus, plane digging
            // and the bucket as reference.
            updateExcavator = new UpdateExcavator(currentExcavatorTypeEnum, focusSettingEnum, possible_Projects_OneDTwoDEnum, mainMenuForm, enumReferenceMode.RefBucket);
            // These flags are set before the sensor handler is hooked at the end of this method,
            // so the first update already runs with them.
            updateExcavator.bIgnoreCompass = true;
            updateExcavator.bIgnorePitchAndRoll = true;
            // Only the pose is read here; the GNSS modes' surface check needs the digging window's project surface.
            updateExcavator.bSkipSurfaceCheck = true;

            ButtonSettings();
            LabelSettings();

            // The picture matches the position: arm out for FirstPart, arm in the middle for
            // SecondPart, arm in for ThirdPart.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(ImageFileRetriever.ArticBoom_ArmOutPos540x395_ABB_BuB_Close(), Graphics_ZalriViaForm);
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(ImageFileRetriever.ArticBoom_ArmMiddlePos540x395_ABB_BuB_Close(), Graphics_ZalriViaForm);
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(ImageFileRetriever.ArticBoom_ArmInPos540x395_ABB_BuB_Close(), Graphics_ZalriViaForm);
                    break;
            }
            // Subscribing last means the handler never runs before updateExcavator and the drawn
            // screen exist.
            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
        }

        private void LabelSettings()
        {
            // Instruction text per position, drawn into a fixed 10,40 rectangle that
            // AdjustToScreenSize scales.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_MoveArmOut_BB_ABB, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ArmStraightDown_BB_ABB, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_MoveArmIn_BB_ABB, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                    break;
            }

            // Machine-mode text and the step number, 1/7, 3/7 or 5/7, placed the same way as on
            // the confirmation screen.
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
            }
        }

        private void ButtonSettings()
        {
            Rectangle BackButtonRectangle = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            Rectangle DetailsButtonRectangle = new Rectangle(200, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            // Next's rectangle sits one gap to the right of the Back rectangle, on the same row as
            // the Details rectangle.
            Rectangle NextButtonRectangle = new Rectangle(BackButtonRectangle.X + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons + BackButtonRectangle.Width, DetailsButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);

            // FirstPart gets the regular back button because Back there leaves the wizard for the
            // troubleshoot menu. The later positions use the wizard back button because they
            // return to a confirmation screen.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);

                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;
            }
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);

            NextButton.Pressed += new EventHandler(NextButton_Pressed);
        }

        /// <summary>
        /// Runs once per sensor update. It holds sensorDataLock while the model is in use, so
        /// DisposeAndClose waits until this call has finished with updateExcavator.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // The whole update runs under the lock, so DisposeAndClose cannot set bClosing and go
            // on to dispose the model halfway through an update.
            lock (sensorDataLock)
            {
                if (bClosing)
                {
                    return;
                }

                // Recomputes the excavator pose from the latest sensor data. The model then holds
                // the bolt positions read on the next line.
                updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
                // The difference of the two bolt positions. Its Euclidean length is the measured
                // distance; for a difference of (0.3, 0, 0.4) the length is 0.5.
                Vector3 vVectorMeasured = updateExcavator.vPosBucketBolt - updateExcavator.vPosArticBoomBolt;
                // The raw length is smoothed through GetAverageClass rather than stored directly,
                // so the reading shown next is an average.
                fMeasuredDistance = this.getaverageClass.fGetAverageValue(vVectorMeasured.Length());
            }
        }

        /// <summary>
        /// Next carries the current averaged distance and the same position to the confirmation
        /// screen, which decides whether the wizard advances.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            IsMeasurementArticBoom_BB_ABB_TestForm isMeasurementArticBoom_BB_ABB_TestForm =
                new IsMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm, fMeasuredDistance, pointInSequenceEnum);
            isMeasurementArticBoom_BB_ABB_TestForm.Visible = true;
            isMeasurementArticBoom_BB_ABB_TestForm.Activate();
            DisposeAndClose();
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Details opens on top and receives this form. This form is disabled but not closed,
            // and its sensor handler stays hooked.
            this.Enabled = false;
            ArticBoomBuB_ABBDetailForm armAndBoomDetailForm = new ArticBoomBuB_ABBDetailForm(mainMenuForm, this, pointInSequenceEnum);
            armAndBoomDetailForm.Visible = true;
            armAndBoomDetailForm.Activate();

        }

        /// <summary>
        /// Back steps one screen back. From FirstPart it opens the troubleshoot menu; from
        /// SecondPart or ThirdPart it opens the previous position's confirmation screen.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    MainTroubleshoot_form mainTroubleshoot_form = new MainTroubleshoot_form(mainMenuForm);
                    mainTroubleshoot_form.Visible = true;
                    mainTroubleshoot_form.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    // The previous confirmation is reopened with this form's current distance,
                    // which may already be a fresh reading from this arm position.
                    IsMeasurementArticBoom_BB_ABB_TestForm isMeasurementArticBoom_BB_ABB_TestForm =
                        new IsMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm, this.fMeasuredDistance, PointInSequenceTroubleShootWizard.FirstPart);
                    isMeasurementArticBoom_BB_ABB_TestForm.Visible = true;
                    isMeasurementArticBoom_BB_ABB_TestForm.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    isMeasurementArticBoom_BB_ABB_TestForm =
                       new IsMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm, this.fMeasuredDistance, PointInSequenceTroubleShootWizard.SecondPart);
                    isMeasurementArticBoom_BB_ABB_TestForm.Visible = true;
                    isMeasurementArticBoom_BB_ABB_TestForm.Activate();
                    break;
            }
            // Closing comes after the new form is shown, whichever case ran.
            DisposeAndClose();
        }
    }
}
