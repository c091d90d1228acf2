/*
 * Guides the operator to put the articulated boom into one of three poses while measuring, from
 * live sensor data, the distance between the arm bolt and the boom bolt. The constructor stores
 * the main menu form, the wizard position and a carried-over distance; AddControlsAndCreateObjects
 * then builds an UpdateExcavator model, creates the buttons, draws the instruction, step number
 * and picture for the position, and subscribes to NewSensorData. Each sensor event updates the
 * model and replaces fMeasuredDistance with the value getaverageClass returns for the new
 * bolt-to-bolt length. Next hands that value to IsMeasurementArticBoom_AB_BB_Test at the same
 * position. DisposeAndClose unsubscribes and sets bClosing under sensorDataLock before disposing
 * the model, so a handler that is already running finishes first and any later one returns early.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using ZalriVia.Presentation.Components;
using TorlaLin.Mathematics;
using TorlaLin.Enums;
using ZalriVia.DrawingClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;
using ZalriVia.Sensor.MathLibrary;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;


namespace TorlaLin.Forms.Troubleshooting.ArticBoom_AB_BB_TestWizard
{
    /// <summary>
    /// Summary description for MoveExcavatorTest1Form.
    /// </summary>
    public class MoveExcavatorArticBoom_AB_BB_TestForm : ZalriViaForm
    {


        /// <summary>
        /// Read from the main menu's excavator in AddControlsAndCreateObjects and passed to the
        /// UpdateExcavator constructor.
        /// </summary>
        CurrentExcavatorType currentExcavatorTypeEnum;

        #region _____________________________CONTROLS___________________________
        PictureBoxButton DetailsButton;
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        #endregion


        /// <summary>
        /// Filled by EquateExcavator through its ref parameter on each sensor event.
        /// </summary>
        HeightOfBucket heightOfBucketEnum;

        /// <summary>
        /// One instance lasts for the whole window, so whatever it accumulates covers every sensor
        /// event this window receives; each new window starts with a new instance.
        /// </summary>
        GetAverageClass getaverageClass = new GetAverageClass();

        UpdateExcavator updateExcavator;

        /// <summary>
        /// Fixed at construction; it selects the instruction, step number, picture, back button
        /// type and back target.
        /// </summary>
        readonly PointInSequenceTroubleShootWizard pointInSequenceEnum;

        /// <summary>
        /// Starts as the distance handed in and is overwritten on each sensor event; if no event
        /// arrives before Next is pressed, the incoming value is passed on unchanged.
        /// </summary>
        float fMeasuredDistance;

        /// <summary>
        /// Filled by EquateExcavator through its ref parameter together with heightOfBucketEnum.
        /// </summary>
        float fBucketHeightComparedToDiggingHeight;

        /// <summary>
        /// bClosing is read and written only while holding this lock; once it is true, sensor
        /// handlers return without touching updateExcavator.
        /// </summary>
        private readonly object sensorDataLock = new object();
        private bool bClosing;

        private System.ComponentModel.IContainer components;

        public MoveExcavatorArticBoom_AB_BB_TestForm(MainMenuForm mainMenuFormIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming, float fMeasuredDistanceIncoming)
        {
            InitializeComponent();

            // All three fields are set before AddControlsAndCreateObjects because the labels, the
            // picture and the back button type all depend on the position.
            mainMenuForm = mainMenuFormIncoming;
            pointInSequenceEnum = pointInSequenceEnumIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void DisposeAndClose()
        {
            // Unsubscribing first stops new events from reaching this form; taking the lock to set
            // bClosing then waits for any handler already inside RunEquatePointsCode, so
            // updateExcavator is not disposed while it is in use.
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); }
            lock (sensorDataLock)
            {
                bClosing = true;
            }
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (updateExcavator != null) { updateExcavator.Dispose(); }

            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); }
            if (DetailsButton != null) { DetailsButton.Pressed -= DetailsButton_Pressed; }
            if (BackButton != null) { BackButton.Pressed -= BackButton_Pressed; }
            if (BackButton != null) { BackButton.Pressed -= BackButton_Pressed; }
            if (NextButton != null) { NextButton.Pressed -= NextButton_Pressed; }
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (updateExcavator != null) { updateExcavator.Dispose(); }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

       private void LabelSettings()
        {
            // Each pose's instruction is drawn in a rectangle at 10,40 sized by the troubleshoot
            // label metrics and scaled to the screen; a position outside the three cases draws no
            // instruction.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart: // A: Move Artic Boom out.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_MoveArticBoomOut,
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                        new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                    break;

                case PointInSequenceTroubleShootWizard.SecondPart: // C: Artic straight down.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ArticBoomStraightDown,
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                        new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                    break;

                case PointInSequenceTroubleShootWizard.ThirdPart: // E: Move Artic Boom in.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_MoveArticBoomIn,
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                        new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                    break;
            }

            #region 5/7 , 3/7 and 1/7
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                           SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                           new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                           Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                           Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The step numbers 1/7, 3/7 and 5/7 alternate with the 2/7, 4/7 and 6/7 drawn by the
            // confirmation screen, so each pose is a move step followed by a confirm step.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart: // B: "1/7".
                    Graphics_ZalriViaForm.DrawString("1/7",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart: // D: "3/7".
                    Graphics_ZalriViaForm.DrawString("3/7",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:// F: "5/7".
                    Graphics_ZalriViaForm.DrawString("5/7",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
            }
           #endregion

        }

        private void ButtonSettings()
        {
            Rectangle rectBackButton = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                                                    Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                                    mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);

            Rectangle rectNextButton = new Rectangle(200, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle rectDetailsButton = new Rectangle(rectBackButton.X + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons + rectBackButton.Width, rectNextButton.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += DetailsButton_Pressed;
            // FirstPart gets the regular back button, matching BackButton_Pressed, which leaves
            // the wizard from that position; the other two positions get the wizard back button
            // and step back inside the wizard.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += BackButton_Pressed;
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += BackButton_Pressed;
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += BackButton_Pressed;
                    break;
            }

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += NextButton_Pressed;
        }

        public override void AddControlsAndCreateObjects()
        {

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            string strHereTempTry = mainMenuForm.ex.GetCurrentExcavatorName;
            // The current excavator type chooses the model that UpdateExcavator builds.
            currentExcavatorTypeEnum = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);

            FocusSetting focusSettingEnum = FocusSetting.FocusExcavatorRotationPoint;
            Possible_Projects_OneDTwoD possible_Projects_OneDTwoD_Enum = Possible_Projects_OneDTwoD.PlaneDigging;
            // The model is built with focus on the excavator rotation point, plane digging and the
            // bucket as reference.
            updateExcavator =
                new UpdateExcavator(currentExcavatorTypeEnum, focusSettingEnum, possible_Projects_OneDTwoD_Enum, mainMenuForm, enumReferenceMode.RefBucket);
            // Compass and pitch-and-roll input are switched off for this test.
            updateExcavator.bIgnoreCompass = true;
            updateExcavator.bIgnorePitchAndRoll = true;
            // Only the pose is read here; the GNSS modes' surface check needs the digging window's project surface.
            updateExcavator.bSkipSurfaceCheck = true;

            ButtonSettings();

            LabelSettings();

            // Each position draws its own pose picture on the form's graphics after the labels.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(ImageFileRetriever.ArticBoom_MiddlePos540x395_BB_AB_Close(), Graphics_ZalriViaForm);
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(ImageFileRetriever.ArticBoom_HighPos540x395_BB_AB_Close(), Graphics_ZalriViaForm);
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(ImageFileRetriever.ArticBoom_LowPos540x395_AB_BB_Middle(), Graphics_ZalriViaForm);
                    break;
            }

            // Subscribing last means no sensor event reaches RunEquatePointsCode before
            // updateExcavator, the buttons and the drawing are ready.
            mainMenuForm.serialPortSupervisor.NewSensorData += new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
        }

        /// <summary>
        /// RunEquatePointsCode runs under sensorDataLock, which DisposeAndClose takes before
        /// disposing updateExcavator.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            lock (sensorDataLock)
            {
                if (bClosing)
                {
                    return;
                }
                RunEquatePointsCode();
            }
            return;

        }
        private void RunEquatePointsCode()
        {
            // Updates the model from the latest sensor data, then takes the straight-line distance
            // between the arm bolt and boom bolt positions; for example, bolts at (0,0,0) and
            // (3,4,0) give a length of 5 before averaging.
            updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
            Microsoft.DirectX.Vector3 v = updateExcavator.vPosArmBolt - updateExcavator.vPosBoomBolt;
            float f = v.Length();
            fMeasuredDistance = getaverageClass.fGetAverageValue(f);
        }
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form blocks further presses while the confirmation screen opens with
            // the current distance and the same position.
            this.Enabled = false;
            IsMeasurementArticBoom_AB_BB_Test form = new IsMeasurementArticBoom_AB_BB_Test(mainMenuForm, fMeasuredDistance, pointInSequenceEnum);
            form.Visible = true;
            form.Activate();
            DisposeAndClose();
        }
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // This window is disabled but not closed, so its sensor subscription keeps updating
            // the distance while the detail window, which receives this form, is shown.
            this.Enabled = false;
            Troubleshooting.DetailWindows.ArticBoomBB_ABDetailForm form = new Forms.Troubleshooting.DetailWindows.ArticBoomBB_ABDetailForm(mainMenuForm, this, pointInSequenceEnum);
            form.Visible = true;
            form.Activate();
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {


            // From FirstPart this leaves the wizard for the main troubleshoot form; from
            // SecondPart and ThirdPart it returns to the previous position's confirmation screen
            // with the current distance, so ThirdPart goes back to the 4/7 screen.
            this.Enabled = false;
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    MainTroubleshoot_form form = new MainTroubleshoot_form(mainMenuForm);
                    form.Visible = true;
                    form.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    IsMeasurementArticBoom_AB_BB_Test formForward = new IsMeasurementArticBoom_AB_BB_Test(mainMenuForm, fMeasuredDistance, PointInSequenceTroubleShootWizard.FirstPart);
                    formForward.Visible = true;
                    formForward.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    IsMeasurementArticBoom_AB_BB_Test formBackMeasurement = new IsMeasurementArticBoom_AB_BB_Test(mainMenuForm, fMeasuredDistance, PointInSequenceTroubleShootWizard.SecondPart);
                    formBackMeasurement.Visible = true;
                    formBackMeasurement.Activate();
                    break;
            }
            // A position outside the three cases opens nothing but still closes this window.
            DisposeAndClose();
        }

        /// <summary>
        /// Sets a 638 by 455 client area with DPI scaling from a 96 DPI base.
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
    }
}
