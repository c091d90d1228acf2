using ZalriVia;
using ZalriVia.DrawingClasses;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using TorlaLin.Mathematics;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;
using ZalriVia.Sensor.MathLibrary;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Forms.Troubleshooting.FirstBucketTestWizard
{
    /// <summary>
    /// This form tells the operator how to position the bucket in test three of the first bucket and measures the bolt distance
    /// </summary>
    public class MoveExcavatorTest3Form : ZalriViaForm
    {
        /// <summary>
        /// Computes the height in mm of the bucket compared to the height that it is making contact with the ground, not clear. Bucket is 2 m below ground, then this distance is -2000
        /// </summary>
        float fBucketHeightComparedToDiggingHeight;
        /// <summary>
        /// Held by the sensor handler for a whole sample and by DisposeAndClose while it marks the
        /// form as closing, so a sample that has already been delivered cannot start after that.
        /// </summary>
        private readonly object sensorDataLock = new object();
        private bool bClosing;
        /// <summary>
        /// The enumarator that tells where the bucket is located compared to digging trench.
        /// </summary>
        HeightOfBucket heightOfBucketEnum;
        /// <summary>
        /// This is the enum that tells which excavator model is in use.
        /// </summary>
        CurrentExcavatorType currentExcavatorTypeEnum;
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        /// <summary>
        /// A new averaging object is created with each form, so a later form never shares this
        /// form's averaging state.
        /// </summary>
        GetAverageClass getaverageClass = new GetAverageClass();
        private Color colTextColor;
        PointInSequenceTroubleShootWizard pointInSequenceEnum;
        /// <summary>
        /// Object of class used for computations and drawing.
        /// </summary>
        UpdateExcavator updateExcavator;
        /// <summary>
        /// Starts as the distance passed in by the previous step. Each sensor event replaces it
        /// with the running average. If it is NaN when Next is pressed, the operator goes to the
        /// wrong-calculations form instead of the check step.
        /// </summary>
        float fMeasuredDistance;

        /// <summary>
        /// Hooks the form onto the main menu form and remembers the step of the test and the last measured distance
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="pointInSequenceEnumIncoming"></param>
        public MoveExcavatorTest3Form(MainMenuForm mainMenuFormIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming, float fMeasuredDistanceIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.pointInSequenceEnum = pointInSequenceEnumIncoming;
            this.fMeasuredDistance = fMeasuredDistanceIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Overriding the close method of the form, to make sure that it either goes next to the previous window, or back to the previous window in form hierachy.
        /// </summary>
        public override void DisposeAndClose()
        {
            // The handler is detached first so that no new sensor event can start while the
            // buttons and updateExcavator are disposed below.
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); }
            lock (sensorDataLock)
            {
                bClosing = true;
            }

            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (updateExcavator != null) { updateExcavator.Dispose(); }

            //shifts the serial data recpetion to the new form, to make sure the old events are not active anymore
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); }

            // Handlers are detached so the buttons keep no reference back to this form. Each
            // detach is guarded because BackButton stays null for an unknown step.
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }

            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (updateExcavator != null) { updateExcavator.Dispose(); }
            // The form itself is closed and disposed last, after its own objects have been
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// adds all the controls and label strings to the form and shows the image needed
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this); //window design
            #region reads from the MainMenuForm the current excavator
            string sReadCurrentExcavatorName = this.mainMenuForm.ex.GetCurrentExcavatorName; //automatically loaded when the mainmenuform is loaded
            currentExcavatorTypeEnum = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);
            #endregion
            FocusSetting focus = FocusSetting.FocusExcavatorRotationPoint;
            Possible_Projects_OneDTwoD possibleOneD = Possible_Projects_OneDTwoD.PlaneDigging;

            #region sets the colors of the texts on the screen
            colTextColor = ColorDP.ZalriViaWhite;                
            #endregion

            // Created before the sensor subscription at the end of this method, so the handler
            // never finds updateExcavator null. Any reordering has to keep that subscription last.
            updateExcavator = new UpdateExcavator(currentExcavatorTypeEnum,focus,possibleOneD,mainMenuForm,enumReferenceMode.RefBucket); //makes a new object of the class but with no references
            updateExcavator.bIgnoreCompass = true; //needed because we do not measure with magnetic sensor when pitch and roll is 0
            updateExcavator.bIgnorePitchAndRoll = true; //for making sure that only buckets are visible
            // Only the pose is read here; the GNSS modes' surface check needs the digging window's project surface.
            updateExcavator.bSkipSurfaceCheck = true;


            //adds all the buttons to the form
            this.ButtonSettings();

            //adds all the rectangles/texts to the form
            this.LabelSettings();

            // Each part shows its own bucket picture. An unknown part draws nothing.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(ImageFileRetriever.BucketOut_CtrlBToWB301x308(), Graphics_ZalriViaForm);
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(ImageFileRetriever.BucketLevel_CtrlBToWB301x308(), Graphics_ZalriViaForm);
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(ImageFileRetriever.BucketIn_CtrlBToWB301x308(), Graphics_ZalriViaForm);
                    break;
                default:
                    break;
            }
            //makes it possible to receive sensor date on the new form.
            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
        }

        /// <summary>
        /// Recomputes the excavator from the new sensor data and averages the distance from the web bolt to the control bolt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            lock (sensorDataLock)
            {
                if (bClosing)
                    return;

                // Any exception during one sensor update drops only that sample. fMeasuredDistance
                // then keeps its previous value.
                try
                {
                    #region computes the averaged distance from the web bolt to the control bolt
                    // Runs before the distance is read so that the distance comes from the excavator
                    // recomputed from this sample.
                    updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);

                    // Each new web-bolt-to-control-bolt distance is folded into the running average.
                    // This average is what Next passes on to the check step.
                    fMeasuredDistance = getaverageClass.fGetAverageValue(updateExcavator.fReturnDistanceFromWebBoltToControlBolt());
                    #endregion
                }
                catch (Exception)
                {

                    return;
                }
            }
        }

        /// <summary>
        /// Labeling the window with names
        /// </summary>
        private void LabelSettings()
        {
            #region Writes instruction on the screen what to do in full text
            // Extend the bucket fully for FirstPart, hold it straight down for SecondPart, and
            // take it fully in for ThirdPart. Any other value shows no instruction.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExtendBucketFullyTestThree, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_BucketStraightDownTestThree, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TakeFullyInTestThree, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                    break;
                default:
                    break;
            }
            #endregion
            #region tells the mode of the current machine and the step number of the wizard
            // The three parts are shown as steps 1, 3 and 5 of seven. The counter is
            // right-aligned: its x is the screen width minus the adjusted side offset plus label
            // width. For example, with a width of 1024 and an adjusted sum of 150, x = 874.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    Graphics_ZalriViaForm.DrawString("1/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    Graphics_ZalriViaForm.DrawString("3/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                default:
                    break;
            }
            #endregion
        }


        /// <summary>
        /// Using the PictureBoxButton class, to make controls that may be turned of and on, without having to use opacity (makes the application become heavy using alpha transparency)
        /// </summary>
        private void ButtonSettings()
        {
            Rectangle rectText = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            Rectangle rectText3 = new Rectangle(200, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            #region choosing the back button based on what part of the troubleshoot we are in
            // Only FirstPart gets the regular back button, because going back from it leaves the
            // wizard for the main troubleshoot menu. The later parts go back inside the wizard. An
            // unknown part leaves BackButton null.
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
                default:
                    break;
            }

            #endregion
            // Next is the same for all three parts. Where it leads depends only on the measured
            // distance.
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

        }


        private void NextButton_Pressed(object sender, EventArgs e)
        {
            #region Opens other window
            // Disabled first so that a second press cannot open another form while this one is
            // being closed.
            this.Enabled = false;
            if (float.IsNaN(this.fMeasuredDistance))
            {
                WrongCalculationsBecauseOfValuesTestThreeForm wrongCalculationsBecauseOfValuesTestThreeForm = new WrongCalculationsBecauseOfValuesTestThreeForm(mainMenuForm);
                wrongCalculationsBecauseOfValuesTestThreeForm.Visible = true;
                wrongCalculationsBecauseOfValuesTestThreeForm.Activate();
            }
            else
            {
                // The check form receives the averaged distance and the same part, so it can
                // continue the sequence from this step.
                IsMeasurementTest3 isMeasurementTest3 = new IsMeasurementTest3(mainMenuForm, this.fMeasuredDistance, this.pointInSequenceEnum);
                isMeasurementTest3.Visible = true;
                isMeasurementTest3.Activate();
            }
            #endregion
            // Runs after the next form is visible, which also detaches the sensor handler from
            // this form.
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // Back goes one step earlier: FirstPart returns to the main troubleshoot menu.
            // SecondPart and ThirdPart return to the check form of the previous part, carrying the
            // current distance.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    MainTroubleshoot_form mainTroubleshootForm = new MainTroubleshoot_form(this.mainMenuForm);
                    mainTroubleshootForm.Visible = true;
                    mainTroubleshootForm.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    IsMeasurementTest3 isMEasurementTestThreeCheckForm = new IsMeasurementTest3(this.mainMenuForm, this.fMeasuredDistance, PointInSequenceTroubleShootWizard.FirstPart);
                    isMEasurementTestThreeCheckForm.Visible = true;
                    isMEasurementTestThreeCheckForm.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    IsMeasurementTest3 isMeasurementTestThreeCheckFormGo = new IsMeasurementTest3(this.mainMenuForm, this.fMeasuredDistance, PointInSequenceTroubleShootWizard.SecondPart);
                    isMeasurementTestThreeCheckFormGo.Visible = true;
                    isMeasurementTestThreeCheckFormGo.Activate();
                    break;
                default:
                    break;
            }
            DisposeAndClose();
        }

        /// <summary>
        /// The enums used in the button event handlers. NextButtonm BackButton
        /// </summary>
        private enum enumTypeOfButtonPressed
        {
            BackButton = 0,
            NextButton = 1
        }

        //------------------------------------------WINDOWS DESIGNER CODE-----------------------------------------

        #region WINDOWS DESIGNER CODE
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ZalriViaForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "MoveExcavatorTest3Form";
            this.Text = "MoveExcavatorTest3Form";
            this.ResumeLayout(false);

        }

        private IContainer components = null;
    }

    #endregion

    #endregion
}
