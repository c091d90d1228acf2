/*
 * A wizard step that asks the operator to put the bucket in one of three positions and live-reads
 * the excavator geometry while they do. For each of FirstPart, SecondPart and ThirdPart it draws
 * an instruction, a matching illustration and a step number of 1/7, 3/7 or 5/7. While the form is
 * open, every NewSensorData event runs an UpdateExcavator model and stores an averaged
 * fLengthLinkBtoBB in fMeasuredDistance. Next passes that distance to IsMeasurementTest1 at the
 * same part. Back goes to MainTroubleshoot_form from the first part, or to the previous part's
 * confirmation form otherwise. sensorLock and bClosing keep teardown from disposing
 * updateExcavator while a sensor handler is still using it.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.DrawingClasses;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.Sensor.MathLibrary;
using ZalriVia.Sensor.SerialPortIO;
using CalriLio;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Troubleshooting;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

#endregion

namespace
    ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard
{
    internal class MoveExcavatorTest1Form : ZalriViaForm
    {
 
 
        #region locals

   
        private enum enumTypeOfButtonPressed
        {
            BackButton,
            NextButton
        }

      
        /// <summary>
        /// Read once in AddControlsAndCreateObjects and handed to the UpdateExcavator constructor.
        /// </summary>
        private CurrentExcavatorType currentExcavatorTypeEnum;

        /// <summary>
        /// Every sensor event gives it the newest link length, and its result becomes
        /// fMeasuredDistance.
        /// </summary>
        private GetAverageClass getaverageClass = new GetAverageClass();
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        /// <summary>
        /// This field and fBucketHeightComparedToDiggingHeight are passed to EquateExcavator by ref
        /// and receive its outputs on every sensor event.
        /// </summary>
        private HeightOfBucket heightOfBucketEnum;
        private Color colTextColor;
        private PointInSequenceTroubleShootWizard pointInSequenceEnum;
        /// <summary>
        /// Created in AddControlsAndCreateObjects before the sensor subscription, and disposed in
        /// DisposeAndClose only after bClosing is set.
        /// </summary>
        private UpdateExcavator updateExcavator;

        /// <summary>
        /// Starts as the value passed to the constructor. It is overwritten on every sensor event
        /// and read when Next opens the confirmation form.
        /// </summary>
        private float fMeasuredDistance;
        private float fBucketHeightComparedToDiggingHeight;

        /// <summary>
        /// The handler and DisposeAndClose both take this lock; bClosing, written under it, tells a
        /// handler that arrives late to do nothing.
        /// </summary>
        private readonly object sensorLock = new object();
        private bool bClosing = false;

        #endregion

        #region Designer required

        private IContainer components;

        #endregion

        #region Constructors etc.

        /// <summary>
        /// As soon as AddControlsAndCreateObjects returns, the form is subscribed to sensor data,
        /// so events can arrive before the caller's Visible initializer or Activate call runs.
        /// </summary>
        internal MoveExcavatorTest1Form
            (MainMenuForm mainMenuFormIncoming, 
            PointInSequenceTroubleShootWizard
                pointInSequenceEnumIncoming, float fMeasuredDistanceIncoming)
        {
            //
            // Required for Windows Forms Designer
            //
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            pointInSequenceEnum = pointInSequenceEnumIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;
            AddControlsAndCreateObjects();
        }

        #endregion

        /// <summary>
        /// Teardown has to follow this order. First the handler is detached so no new call starts.
        /// Then the lock waits for a running call to finish and sets bClosing, so any call already
        /// on its way returns at once. Only after that are the buttons and updateExcavator
        /// disposed.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -=
                    serialPortSupervisor_NewSensorData;
            }

            // Holds here while a handler that already started is still using updateExcavator.
            lock (sensorLock)
            {
                // Set inside the lock, so any handler that takes the lock after this point sees
                // true before it touches updateExcavator.
                bClosing = true;
            }

            if (BackButton != null)
                BackButton.Dispose();
            if (NextButton != null)
                NextButton.Dispose();
            // Safe to dispose at this point, because every handler call either finished before the
            // lock was released or will return early.
            if (updateExcavator != null)
                updateExcavator.Dispose();

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -=
                    serialPortSupervisor_NewSensorData;
            }

            // Pressed handlers are detached so that the disposed buttons no longer refer back to
            // this form.
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }

            if (BackButton != null)
                BackButton.Dispose();
            if (NextButton != null)
                NextButton.Dispose();
            if (updateExcavator != null)
                updateExcavator.Dispose();


            // Closing and disposing the form itself comes last, once sensor events are cut off and
            // child objects are released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// The steps run in order: window settings, model setup, buttons, text, illustration, and
        /// finally the sensor subscription. Subscribing last means the handler never runs before
        /// updateExcavator exists.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            string CurrentExcavatorNameString =
                mainMenuForm.ex.GetCurrentExcavatorName;
            currentExcavatorTypeEnum =
                mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);
            // The focus point and project type are fixed here, whatever the current project is.
            FocusSetting focusSetting = FocusSetting.FocusExcavatorRotationPoint;

            Possible_Projects_OneDTwoD possible_Projects_OneDTwoD =
                Possible_Projects_OneDTwoD.PlaneDigging;

            colTextColor = ColorDP.ZalriViaWhite;
            // The model is built for the current excavator type with bucket reference mode, and it
            // is used only to get the link length.
            updateExcavator = new UpdateExcavator
                (currentExcavatorTypeEnum, focusSetting,
                possible_Projects_OneDTwoD, mainMenuForm,
                enumReferenceMode.RefBucket);

            // Compass and pitch/roll input are ignored, so only the machine's own joint geometry
            // feeds the measurement.
            updateExcavator.bIgnoreCompass = true;
            updateExcavator.bIgnorePitchAndRoll = true;
            // Only the pose is read here; the GNSS modes' surface check needs the digging window's project surface.
            updateExcavator.bSkipSurfaceCheck = true;

            ButtonSettings();
            LabelSettings();
            // Each part draws its own bucket illustration; a value outside the three parts draws
            // none.
            switch (pointInSequenceEnum)
            {
                case
                    PointInSequenceTroubleShootWizard.FirstPart:

                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture
                        (PNGImageNamed.BucketOut_BBToLB_Illustration_301x273(), Graphics_ZalriViaForm
                        );
                    break;
                case
                    PointInSequenceTroubleShootWizard.SecondPart:

                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture
                        (PNGImageNamed.BucketLevel_BBToLB_301x254(), Graphics_ZalriViaForm);
                    break;
                case
                    PointInSequenceTroubleShootWizard.ThirdPart:

                    mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture
                        (PNGImageNamed.BucketIn_BBToLB301x291(), Graphics_ZalriViaForm);
                    break;
            }

            // Subscribing here, after everything else exists, means the handler never sees a null
            // updateExcavator.
            mainMenuForm.serialPortSupervisor.NewSensorData +=
                serialPortSupervisor_NewSensorData;
        }

        #region locals methods

        /// <summary>
        /// The first switch draws the instruction for the current part into a scaled rectangle at
        /// 10, 40, so long text wraps to the label width. The second switch draws the mode text and
        /// the step number.
        /// </summary>
        private void LabelSettings()
        {
            switch (pointInSequenceEnum)
            {
                case
                    PointInSequenceTroubleShootWizard.FirstPart:

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.
                        TroubleShoot_ExtendBucketFully,
                        SizeAndLocationClass.AdjustToScreenSize
                        (FontClass.Font_Regular_20f), new SolidBrush
                        (mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize
                        (new RectangleF(10f, 40f, 
                        mainMenuForm.graphicParameters.
                        TellToDoTroubleShootLabelWidth, 
                        mainMenuForm.graphicParameters.
                        TellToDoTroubleShootLabelHeight)));

                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    Graphics_ZalriViaForm.DrawString
                        (mainMenuForm.allTextStrings.TroubleShoot_BucketStraightDown,
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f
                        ), new SolidBrush
                            (mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize

                        (new RectangleF(10f, 40f, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth,
                        mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight
                        )));
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.
                        TroubleShoot_TakeFullyIn,
                        SizeAndLocationClass.AdjustToScreenSize
                        (FontClass.Font_Regular_20f), new SolidBrush
                        (mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize
                        (new RectangleF(10f, 40f, 
                        mainMenuForm.graphicParameters.
                        TellToDoTroubleShootLabelWidth, 
                        mainMenuForm.graphicParameters.
                        TellToDoTroubleShootLabelHeight)));
                    break;
            }

            switch (pointInSequenceEnum)
            {
                case
                    PointInSequenceTroubleShootWizard.FirstPart:

                    Graphics_ZalriViaForm.DrawString
                        (mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize
                        (FontClass.Font_Regular_10f), new SolidBrush
                            (mainMenuForm.graphicParameters.FormTrackingLabelForeColor
                            ),
                        Location.X + mainMenuForm.graphicParameters.
                                         FormTrackingLabelDistanceFromSide, 
                         Location.Y + mainMenuForm.graphicParameters.
                                          FormTrackingLabelDistanceFromTop);

                    // The step number is right-aligned: screen width minus the scaled sum of side
                    // distance and label width. The y position is the top distance, not scaled.
                    Graphics_ZalriViaForm.DrawString(
                        "1/7",
                        SizeAndLocationClass.AdjustToScreenSize
                            (FontClass.Font_Regular_16f),
                        new SolidBrush
                            (mainMenuForm.graphicParameters.
                                FormTrackingLabelForeColor
                            ),
                        (mainMenuForm.ComputerScreenResolution.Width - 
                        (SizeAndLocationClass.AdjustToScreenSize
                        (mainMenuForm.graphicParameters.
                        WizardWindowNumberLabelDistanceFromSide + 
                        mainMenuForm.graphicParameters.
                        WizardWindowNumberLabelWidth, false
                        ))), mainMenuForm.graphicParameters.
                                         WizardWindowNumberLabelDistanceFromTop);

                    break;
                case
                    PointInSequenceTroubleShootWizard.SecondPart:

                    Graphics_ZalriViaForm.DrawString
                        (mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize
                        (FontClass.Font_Regular_10f), new SolidBrush
                            (mainMenuForm.graphicParameters.FormTrackingLabelForeColor
                            ),
                        Location.X + mainMenuForm.graphicParameters.
                                         FormTrackingLabelDistanceFromSide, 
                         Location.Y + mainMenuForm.graphicParameters.
                                          FormTrackingLabelDistanceFromTop);

                    Graphics_ZalriViaForm.DrawString("3/7",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f
                        ),
                        new SolidBrush
                            (mainMenuForm.graphicParameters.
                                FormTrackingLabelForeColor),
                        (mainMenuForm.ComputerScreenResolution.Width - 
                        (SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + 
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false
                        ))), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case
                    PointInSequenceTroubleShootWizard.ThirdPart:

                    Graphics_ZalriViaForm.DrawString
                        (mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize
                        (FontClass.Font_Regular_10f), new SolidBrush
                            (mainMenuForm.graphicParameters.FormTrackingLabelForeColor
                            ),
                        Location.X + mainMenuForm.graphicParameters.
                                         FormTrackingLabelDistanceFromSide, 
                         Location.Y + mainMenuForm.graphicParameters.
                                          FormTrackingLabelDistanceFromTop);

                    Graphics_ZalriViaForm.DrawString("5/7",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f
                        ),
                        new SolidBrush
                            (mainMenuForm.graphicParameters.
                                FormTrackingLabelForeColor),
                        (mainMenuForm.ComputerScreenResolution.Width - 
                        (SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + 
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false
                        ))), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
            }
        }

        /// <summary>
        ///   Sets back-button and next-button
        /// </summary>
        private void ButtonSettings()
        {
            // The back rectangle sits at the form's x plus the side distance. Its top is the
            // form's y plus the window height, minus the button height and the bottom distance;
            // with y 0, height 480, button 60 and distance 10 the top is 410.
            Point myLocation = Location;
            var rect = new Rectangle(myLocation.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                                     Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
                                     mainMenuForm.graphicParameters.MenuBackButtonHeight -
                                     mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                     mainMenuForm.graphicParameters.MenuBackButtonWidth,
                                     mainMenuForm.graphicParameters.MenuBackButtonHeight);

            // This rectangle uses a fixed x of 200, and its y follows the same bottom-anchored
            // formula with the select-button sizes.
            var NextRect =
                new Rectangle
                    (200, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
                          mainMenuForm.graphicParameters.SelectButtonHeight -
                          mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
                          mainMenuForm.graphicParameters.SelectButtonWidth,
                          mainMenuForm.graphicParameters.SelectButtonHeight);

            // The later parts get the wizard back button. The first part gets the regular back
            // button, since Back there leaves the wizard. Any other value leaves BackButton null,
            // which DisposeAndClose tolerates.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.SecondPart:
                case
                    PointInSequenceTroubleShootWizard.ThirdPart:

                    BackButton =
                        mainMenuForm.gmc.buttonMet.GetWizardBackButton
                            (mainMenuForm, this);
                    BackButton.Pressed += BackButton_Pressed;
                    break;
                case
                    PointInSequenceTroubleShootWizard.FirstPart:

                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton
                        (mainMenuForm, this);
                    BackButton.
                        Pressed += BackButton_Pressed
                        ;
                    break;
            }
            // Whatever the part, the Next button is created and its Pressed event subscribed.
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator
                (mainMenuForm, this);

            NextButton.
                Pressed += NextButton_Pressed
                ;
        }

        /// <summary>
        /// The form is disabled at once so a repeated press cannot open two confirmation forms.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;

            // The confirmation form receives the latest averaged distance and the same part, and
            // the part is advanced only when its Yes button is pressed.
            var newMeasurement = new IsMeasurementTest1
                (mainMenuForm, fMeasuredDistance, pointInSequenceEnum)
                                 {Visible = true};

            newMeasurement.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// From the first part, Back returns to the main troubleshooting form. From the second and
        /// third parts it reopens the previous part's confirmation form, with the current distance.
        /// A part outside these three opens nothing, but this form still closes.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;

            switch (pointInSequenceEnum)
            {
                case
                    PointInSequenceTroubleShootWizard.FirstPart:

                    var form1 = new MainTroubleshoot_form(mainMenuForm)
                                {Visible = true};

                    form1.Activate();
                    break;

                case
                    PointInSequenceTroubleShootWizard.SecondPart:
                    var form2 = new IsMeasurementTest1
                        (mainMenuForm, fMeasuredDistance,
                        PointInSequenceTroubleShootWizard.FirstPart)
                                {Visible = true};

                    form2.Activate();
                    break;
                case
                    PointInSequenceTroubleShootWizard.ThirdPart:
                    var form3 = new IsMeasurementTest1
                        (mainMenuForm, fMeasuredDistance,
                        PointInSequenceTroubleShootWizard.SecondPart)
                                {Visible = true};

                    form3.Activate();
                    break;
            }

            DisposeAndClose();
        }

        /// <summary>
        /// Everything runs under sensorLock, so DisposeAndClose cannot dispose updateExcavator
        /// partway through an update.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            lock (sensorLock)
            {
                // Set once teardown has begun; from then on events change nothing, even though the
                // handler may still be called.
                if (bClosing)
                {
                    return;
                }
                // The model is updated from the latest sensor data, and its bucket outputs are
                // written back through the ref arguments.
                updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight,
                                                ref heightOfBucketEnum,
                                                true);

                // The newest link length from the model is passed to the averager, and its
                // returned value replaces fMeasuredDistance.
                fMeasuredDistance = getaverageClass.fGetAverageValue(updateExcavator.
                                                                         fLengthLinkBtoBB);
            }
        }

        #endregion

      
        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; buttons, updateExcavator and the
            // sensor subscription are released in DisposeAndClose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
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
