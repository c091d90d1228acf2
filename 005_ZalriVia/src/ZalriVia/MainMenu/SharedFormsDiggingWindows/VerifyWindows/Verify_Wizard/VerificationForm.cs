/*
 * Runs a ten-step excavator accuracy check inside one form, with the current step held in
 * pointInSequenceEnum. For each step, LabelSettings writes an instruction text and an "n/10"
 * counter into drawImageClass. It also switches the buttons between a movement layout (Details,
 * Next, Back) and a measurement layout (Yes, No, Back). Every NewSensorData event from the serial
 * port supervisor redraws the screen bitmap, and a bucket or tilt calculation error makes the form
 * unsubscribe, open an explanation form and close. Yes and Next move forward through a fixed chain
 * of steps and Back moves backward. The last Yes opens the success form, No opens an explanation
 * form, and Back from the lift step opens SetBuckettipOnGroundForm; each of these exits goes
 * through DisposeAndClose.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.DrawingClasses;
using ZalriVia.GraphicClasses;
using ZalriVia.MathCalculationClasses;
using ZalriVia.MessageBox;
using Microsoft.WindowsMobile.DirectX;

using ZalriVia.SupportClasses;
using MovementAndDirectionClass;

#endregion

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard {
    /// <summary>
    /// One instance serves every step from lifting onward: a step change only rewrites
    /// pointInSequenceEnum and reruns LabelSettings, so no new form is created until the wizard
    /// leaves this window.
    /// </summary>
    internal class VerificationForm : ZalriViaForm {
        #region delegates

        private IContainer components;

        #endregion

        /// <summary>
        /// Renders the full-screen bitmap shown in PictureBox_ZalriViaForm and carries the
        /// instruction text, the step counter and the error position read after each draw.
        /// </summary>
        private DrawImageClass drawImageClass;
        /// <summary>
        /// The current wizard step, changed only by the Yes/Next and Back handlers; each change is
        /// followed by LabelSettings so that text, counter and buttons match the new step.
        /// </summary>
        private PointInSequenceVerifyWizard pointInSequenceEnum;
        /// <summary>
        /// Not read here except to be passed unchanged to VerificationSuccesful and
        /// SetBuckettipOnGroundForm when the wizard leaves this form.
        /// </summary>
        private FromYesNoForm_Or_Menu fromYesNoFormOrMenuEnum;
        /// <summary>
        /// Set by the sensor handler when a draw reports a bucket or tilt calculation error; the
        /// same handler call then sees it true and closes the form.
        /// </summary>
        private bool bCloseForm;

        #region global references for buttons

        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton DetailsButton;
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;

        #endregion

        /// <summary>
        /// Only disposes the designer container; the wizard's own buttons, drawing object and event
        /// subscriptions are released in DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        ///</summary>
        private void InitializeComponent() {
            this.SuspendLayout();
// 
// VerificationForm
// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "VerificationForm";
            this.Text = "VerificationForm";
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        /// <summary>
        /// bDraw gates drawing in the sensor handler. bFinishedDrawing is false only while a frame
        /// is being drawn, so a sensor event that arrives during a draw skips drawing, and
        /// DisposeAndClose can wait for the draw to end.
        /// </summary>
        private bool bDraw = true;
        private bool bFinishedDrawing = true;

        /// <summary>
        /// The fields must be set before AddControlsAndCreateObjects runs, because it reads
        /// mainMenuForm throughout, and its LabelSettings call branches on pointInSequenceEnum.
        /// </summary>
        internal VerificationForm(
            MainMenuForm mainMenuFormIncoming, FromYesNoForm_Or_Menu fromYesNoOrMenuIncoming, PointInSequenceVerifyWizard pointInSequenceIncoming) {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.fromYesNoFormOrMenuEnum = fromYesNoOrMenuIncoming;
            pointInSequenceEnum = pointInSequenceIncoming;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects() {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings((ZalriViaForm) this);

            // The drawing surface matches the full screen resolution reported by the main menu,
            // not this form's client size.
            drawImageClass = new DrawImageClass(
                new System.Drawing.Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm,
                enumReferenceMode.RefBucket);


            // ButtonSettings must come first: LabelSettings calls YesNoButtonVisible or
            // YesNoButtonInvisible, which set Visible on all five buttons and need them to exist.
            ButtonSettings();
            LabelSettings();

            drawImageClass.SetModeToTestExcavator();

            // The subscription comes last, so the first sensor event finds drawImageClass, the
            // buttons and the step text already set up; DisposeAndClose removes it again.
            mainMenuForm.serialPortSupervisor.NewSensorData += serialPortSupervisor_NewSensorData;
        }

        /// <summary>
        /// Gets the five buttons from the shared button factory and hooks up their Pressed
        /// handlers; which of them are shown is decided afterwards by LabelSettings for the current
        /// step.
        /// </summary>
        private void ButtonSettings() {
            var ClearButtonRectangle = new System.Drawing.Rectangle(Location.X - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide
                                                                    + mainMenuForm.ComputerScreenResolution.Width - mainMenuForm.graphicParameters.MenuBackButtonWidth,
                                                                    Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
                                                                    mainMenuForm.graphicParameters.MenuBackButtonHeight -
                                                                    mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                                                    mainMenuForm.graphicParameters.MenuBackButtonWidth,
                                                                    mainMenuForm.graphicParameters.MenuBackButtonHeight);


            System.Drawing.Rectangle BackButtonRectangle = new System.Drawing.Rectangle(ClearButtonRectangle.X -
                                                                                        mainMenuForm.
                                                                                            graphicParameters.
                                                                                            SelectButtonDistanceBeetweenButtons -
                                                                                        ClearButtonRectangle.Width, ClearButtonRectangle.Y,
                                                                                        mainMenuForm.graphicParameters.
                                                                                            SelectButtonWidth,
                                                                                        mainMenuForm.graphicParameters.
                                                                                            SelectButtonHeight);

            System.Drawing.Rectangle NextButtonCalculatorRectangle =
                new System.Drawing.Rectangle(
                    BackButtonRectangle.X - mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons - BackButtonRectangle.Width,
                    Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight -
                    mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, mainMenuForm.graphicParameters.SelectButtonWidth,
                    mainMenuForm.graphicParameters.SelectButtonHeight);


            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);


            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);
        }

        /// <summary>
        /// Maps the current step to its instruction text and counter. Measurement steps (3, 6 and
        /// 9) show Yes/No, and movement steps (2, 4, 5, 7 and 8) show Details/Next.
        /// PlaceBucketOnGroundAndMark sets only text and counter, so the buttons keep whatever
        /// visibility they already had. A step value with no case here changes nothing.
        /// </summary>
        private void LabelSettings() {
            switch (pointInSequenceEnum) {
                case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:
                    drawImageClass.sTestExcavatorString = mainMenuForm.allTextStrings.Verify_SetBucketOnGroundAndMark;
                    drawImageClass.sNumberInTestExavatorString = "1/10";
                    break;
                case PointInSequenceVerifyWizard.LiftBucketTwoMeters:
                    // The text reads first part, a space, the rounded number, a space, the unit
                    // name in lower case, then the second part with no space before it. For
                    // example, a returned value of 6.56 is rounded to 0 decimals and shown as "7".
                    // Math.Round rounds halves to even by default, so 2.5 would show as "2".
                    drawImageClass.sTestExcavatorString = mainMenuForm.allTextStrings.Verify_MoveUntilDistancesAreEqualFirstPart + " " +
                                                          Math.Round((double) mainMenuForm.ex.Return_Right_MeasUnit(2), 0).ToString() + " " +
                                                          mainMenuForm.allTextStrings.Navigation_MeasuringUnit.ToLower() +
                                                          mainMenuForm.allTextStrings.Verify_MoveUntilDistancesAreEqualSecondPart;
                    drawImageClass.sNumberInTestExavatorString = "2/10";
                    YesNoButtonInvisible();
                    break;
                case PointInSequenceVerifyWizard.MoveExtendedBucketTilTwoMeters:
                    YesNoButtonInvisible();
                    drawImageClass.sNumberInTestExavatorString = "5/10";
                    drawImageClass.sTestExcavatorString = mainMenuForm.allTextStrings.Verify_MoveExtendedBucketUntilDistancesAreEqual;
                    break;

                case PointInSequenceVerifyWizard.MoveInTakenBucketTilTwoMeters:
                    YesNoButtonInvisible();
                    drawImageClass.sNumberInTestExavatorString = "8/10";
                    // This step reuses the same instruction string as
                    // MoveExtendedBucketTilTwoMeters; only the counter "8/10" tells the two steps
                    // apart on screen.
                    drawImageClass.sTestExcavatorString = mainMenuForm.allTextStrings.Verify_MoveExtendedBucketUntilDistancesAreEqual;
                    break;

                case PointInSequenceVerifyWizard.ExtendBucketFully:
                    YesNoButtonInvisible();
                    drawImageClass.sNumberInTestExavatorString = "4/10";
                    drawImageClass.sTestExcavatorString = mainMenuForm.allTextStrings.Verify_ExtendBucketFully;
                    break;
                case PointInSequenceVerifyWizard.TakeBucketFullyIn:
                    YesNoButtonInvisible();
                    drawImageClass.sNumberInTestExavatorString = "7/10";
                    drawImageClass.sTestExcavatorString = mainMenuForm.allTextStrings.Verify_TakeFullyIn;
                    break;

                case PointInSequenceVerifyWizard.MeasureAfter_ExtendingBucket:
                    // Measurement steps ask whether the accuracy is acceptable, so the answer
                    // buttons replace Details and Next.
                    YesNoButtonVisible();
                    drawImageClass.sTestExcavatorString = mainMenuForm.allTextStrings.Verify_AreYouHappyWithAccuracy;
                    drawImageClass.sNumberInTestExavatorString = "6/10";
                    break;

                case PointInSequenceVerifyWizard.MeasureAfter_LiftingTwoMeters:
                    YesNoButtonVisible();
                    drawImageClass.sTestExcavatorString = mainMenuForm.allTextStrings.Verify_AreYouHappyWithAccuracy;
                    drawImageClass.sNumberInTestExavatorString = "3/10";

                    break;

                case PointInSequenceVerifyWizard.MeasureAfter_TakingBucketIn:
                    YesNoButtonVisible();
                    drawImageClass.sNumberInTestExavatorString = "9/10";
                    drawImageClass.sTestExcavatorString = mainMenuForm.allTextStrings.Verify_AreYouHappyWithAccuracy;
                    break;
            }
        }

        /// <summary>
        /// Layout for movement steps: Details, Next and Back are shown and the Yes/No answer pair
        /// is hidden.
        /// </summary>
        private void YesNoButtonInvisible() {
            YesButton.Visible = false;
            NoButton.Visible = false;
            DetailsButton.Visible = true;
            NextButton.Visible = true;
            BackButton.Visible = true;
        }

        /// <summary>
        /// Layout for measurement steps: Yes and No are shown and Details and Next are hidden. Back
        /// stays visible in both layouts, so the user can always step back.
        /// </summary>
        private void YesNoButtonVisible() {
            YesButton.Visible = true;
            NoButton.Visible = true;
            DetailsButton.Visible = false;
            NextButton.Visible = false;
            BackButton.Visible = true;
        }

        /// <summary>
        /// Runs for each new sensor reading. It redraws the screen, checks the error position that
        /// the draw left in updateExcavator, and closes the wizard with an explanation form when a
        /// calculation failed.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e) {
            // Held false for the whole handler and set back to true at its end, so the main menu
            // can tell whether this form has finished acting on the latest reading.
            mainMenuForm.bNewSensorData_ActionsFinished = false;

            if (bDraw && bFinishedDrawing) {
                // Cleared before drawing and restored after the error check, so an event that
                // arrives in between skips the draw block instead of drawing over a frame in
                // progress.
                bFinishedDrawing = false;
                PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
                PictureBox_ZalriViaForm.Refresh();

                // Only BucketCalculation and TiltCalculation lead to closing. Disabling the form
                // first stops button presses from changing the step while the close path runs
                // below.
                switch (drawImageClass.updateExcavator.errorCalculationPosition)
                {
                    case ErrorCalculationPositon.BucketCalculation:
                    case ErrorCalculationPositon.TiltCalculation:
                        this.Enabled = false;
                        bCloseForm = true;
                        break;
                    case ErrorCalculationPositon.None:
                        break; //betyder att utförandet drawImage funkade
                }
                bFinishedDrawing = true;
            }

            // Still reached when the draw block was skipped, but bCloseForm can only become true
            // inside it.
            if (bCloseForm) {
                
                if (mainMenuForm != null)
                {
                    // Unsubscribing before opening the next form stops further readings from
                    // re-entering this handler while the form is being torn down.
                    mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                }


                // Uses the same routing as NoButton_Pressed. When the option is enabled and the
                // stored bucket sensor placement for the current excavator equals
                // BucketSensorPlacementDirectlyOnBucket, the user is sent to
                // ShowWhereToGoWhenDirectlyOnBucket; otherwise an explanation keyed to the failing
                // calculation is shown.
                if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && 
                    mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket == mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true))
                    {
                        ShowWhereToGoWhenDirectlyOnBucket anEx =
                            new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, 0);
                        anEx.Visible = true;
                        anEx.Activate();
                    }
                else
                {
                    ExplainWhatToDoWhenYouGetNaN anEx =
                        new ExplainWhatToDoWhenYouGetNaN(mainMenuForm, drawImageClass.updateExcavator.errorCalculationPosition);
                    anEx.Visible = true;
                    anEx.Activate();
                }

                // Closes this form after the follow-up form is shown; execution then continues to
                // the flag reset below.
                DisposeAndClose();




            }
            // Reset on every path, including right after DisposeAndClose, so the main menu's flag
            // is never left false by this form.
            mainMenuForm.bNewSensorData_ActionsFinished = true;
        }

        /// <summary>
        /// Single teardown path for every exit of the wizard. It detaches from sensor data, waits
        /// out any draw in progress, disposes the drawing object and buttons, and then closes the
        /// form.
        /// </summary>
        internal override void DisposeAndClose() {

            if (mainMenuForm != null)
            {
                // Detaching first means no new reading can start a draw after the wait below has
                // ended.
                mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            // Blocks until a draw started by the sensor handler has finished, so drawImageClass is
            // not disposed mid-draw. When called from the handler itself, the flag is already true
            // by this point.
            while (!bFinishedDrawing) {
            }

            if (drawImageClass != null){drawImageClass.Dispose();}
            if (BackButton != null){BackButton.Dispose();}
            if (NextButton != null){NextButton.Dispose();}
            if (DetailsButton != null){DetailsButton.Dispose();}
            if (YesButton != null){YesButton.Dispose();}
            if (NoButton != null){NoButton.Dispose();}

            if (mainMenuForm != null){mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);}
            if (DetailsButton != null){DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);}
            if (BackButton != null){BackButton.Pressed -= new EventHandler(BackButton_Pressed);}
            if (NextButton != null){NextButton.Pressed -= new EventHandler(NextButton_Pressed);}
            if (YesButton != null){YesButton.Pressed -= new EventHandler(YesButton_Pressed);}
            if (NoButton != null){NoButton.Pressed -= new EventHandler(NoButton_Pressed);}

            if (drawImageClass != null){drawImageClass.Dispose();}
            if (BackButton != null){BackButton.Dispose();}
            if (NextButton != null){NextButton.Dispose();}
            if (DetailsButton != null){DetailsButton.Dispose();}
            if (YesButton != null){YesButton.Dispose();}
            if (NoButton != null){NoButton.Dispose();}

            // Closing and disposing the form itself comes last, after all objects it owns have
            // been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region DetailsButton

        /// <summary>
        /// Movement steps open a details form that explains the current step. The
        /// lift-to-two-meters steps use one details form, and placing, extending and taking in the
        /// bucket use another. Measurement steps have no case, since Details is hidden there.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e) {
            switch (pointInSequenceEnum) {
                case PointInSequenceVerifyWizard.LiftBucketTwoMeters:
                case PointInSequenceVerifyWizard.MoveExtendedBucketTilTwoMeters:
                case PointInSequenceVerifyWizard.MoveInTakenBucketTilTwoMeters:
                    // This form and the current step are passed in, so the details form can tell
                    // which of the three lift variants to explain.
                    ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.DetailWindows.
                        LiftUntilTwoMeterDetailsForm anLiftUntilTwoMeterDetailsForm =
                            new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.DetailWindows.LiftUntilTwoMeterDetailsForm(mainMenuForm, this,
                                                                                                                                      pointInSequenceEnum);

                    anLiftUntilTwoMeterDetailsForm.Visible = true;
                    anLiftUntilTwoMeterDetailsForm.Activate();


                    break;

                case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:
                case PointInSequenceVerifyWizard.ExtendBucketFully:
                case PointInSequenceVerifyWizard.TakeBucketFullyIn:
                    ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.DetailWindows.
                        SetBucketTipOnGroundDetailsForm
                        aSetBucketTipOnGroundDetailsForm =
                            new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.DetailWindows.SetBucketTipOnGroundDetailsForm(mainMenuForm, this,
                                                                                                                                        pointInSequenceEnum);

                    aSetBucketTipOnGroundDetailsForm.Visible = true;
                    aSetBucketTipOnGroundDetailsForm.Activate();


                    break;
            }
        }

        #endregion

        #region YesButton

        /// <summary>
        /// Yes is only visible on measurement steps, where a positive answer advances the wizard in
        /// the same way that Next does on movement steps.
        /// </summary>
        private void YesButton_Pressed(object sender, EventArgs e) {
            ToDoWhenYesAndNextButtonPressed();
        }

        /// <summary>
        /// Forward chain: PlaceBucketOnGroundAndMark, then LiftBucketTwoMeters (2),
        /// MeasureAfter_LiftingTwoMeters (3), ExtendBucketFully (4), MoveExtendedBucketTilTwoMeters
        /// (5), MeasureAfter_ExtendingBucket (6), TakeBucketFullyIn (7),
        /// MoveInTakenBucketTilTwoMeters (8) and MeasureAfter_TakingBucketIn (9). For example, Next
        /// on step 5 sets step 6, and LabelSettings then swaps Details/Next for Yes/No.
        /// </summary>
        private void ToDoWhenYesAndNextButtonPressed() {
            switch (pointInSequenceEnum) {
                case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:
     
                    pointInSequenceEnum = PointInSequenceVerifyWizard.LiftBucketTwoMeters;
                    LabelSettings();
                    break;

                case PointInSequenceVerifyWizard.LiftBucketTwoMeters:

                    pointInSequenceEnum = PointInSequenceVerifyWizard.MeasureAfter_LiftingTwoMeters;
                    LabelSettings();
                    break;

                case PointInSequenceVerifyWizard.MeasureAfter_LiftingTwoMeters:
                    pointInSequenceEnum = PointInSequenceVerifyWizard.ExtendBucketFully;
                    LabelSettings();
                    break;

                case PointInSequenceVerifyWizard.ExtendBucketFully:
                    pointInSequenceEnum = PointInSequenceVerifyWizard.MoveExtendedBucketTilTwoMeters;
                    LabelSettings();
                    break;

                case PointInSequenceVerifyWizard.MoveExtendedBucketTilTwoMeters:
                    pointInSequenceEnum = PointInSequenceVerifyWizard.MeasureAfter_ExtendingBucket;
                    LabelSettings();
                    break;

                case PointInSequenceVerifyWizard.MeasureAfter_ExtendingBucket:
                    pointInSequenceEnum = PointInSequenceVerifyWizard.TakeBucketFullyIn;
                    LabelSettings();
                    break;

                case PointInSequenceVerifyWizard.TakeBucketFullyIn:
                    pointInSequenceEnum = PointInSequenceVerifyWizard.MoveInTakenBucketTilTwoMeters;
                    LabelSettings();
                    break;

                case PointInSequenceVerifyWizard.MoveInTakenBucketTilTwoMeters:
                    pointInSequenceEnum = PointInSequenceVerifyWizard.MeasureAfter_TakingBucketIn;
                    LabelSettings();
                    break;

                case PointInSequenceVerifyWizard.MeasureAfter_TakingBucketIn:


                    // Last step: the form is disabled so no further press can act before it
                    // closes, then the success form is opened and this form is torn down.
                    this.Enabled = false;

                    new VerificationSuccesful(mainMenuForm, fromYesNoFormOrMenuEnum) { Visible = true }.Activate();

                    DisposeAndClose();

                    break;
            }
        }

        #endregion

        #region NoButton

        /// <summary>
        /// A negative answer ends the wizard at any measurement step. It routes to the same
        /// bucket-sensor form as the calculation-error path, or otherwise to
        /// ExplainWhatToDoWhenWrongMeasurement, and then closes.
        /// </summary>
        private void NoButton_Pressed(object sender, EventArgs e) {
            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && 
            mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket == mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true))
            {
                ShowWhereToGoWhenDirectlyOnBucket anEx = 
                    new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, 0);
                anEx.Visible = true;
                anEx.Activate();
            }
            else
            {
                ExplainWhatToDoWhenWrongMeasurement anEx = new ExplainWhatToDoWhenWrongMeasurement(mainMenuForm);
                anEx.Activate();
                anEx.Visible = true;
            }
            
            DisposeAndClose();
        }

        #endregion

        #region NextButton

        /// <summary>
        /// Next shares the forward chain with Yes; the two are never shown together, since
        /// LabelSettings gives each step one of them.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e) {
            ToDoWhenYesAndNextButtonPressed();
        }

        #endregion

        #region BackButton

        /// <summary>
        /// Reverses the forward chain one step at a time. PlaceBucketOnGroundAndMark has no case,
        /// so Back does nothing there. From LiftBucketTwoMeters it leaves this form.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e) {
            switch (pointInSequenceEnum) {
                    
                case PointInSequenceVerifyWizard.LiftBucketTwoMeters:
                    this.Enabled = false;
                    // Going back to the first step hands over to SetBuckettipOnGroundForm with a
                    // zero vector and 0 rather than reusing this form, and then this form is
                    // disposed.
                    new SetBuckettipOnGroundForm(mainMenuForm, PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark, new Vector3(0,0,0), 0, fromYesNoFormOrMenuEnum) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;
                case PointInSequenceVerifyWizard.MeasureAfter_LiftingTwoMeters:
                    // For example, Back on step 3 returns to step 2, where LabelSettings shows
                    // Details/Next again and sets the counter to "2/10".
                    pointInSequenceEnum = PointInSequenceVerifyWizard.LiftBucketTwoMeters;
                    LabelSettings();
                    break;

                case PointInSequenceVerifyWizard.ExtendBucketFully:
                    pointInSequenceEnum = PointInSequenceVerifyWizard.MeasureAfter_LiftingTwoMeters;
                    LabelSettings();
                    break;

                case PointInSequenceVerifyWizard.MoveExtendedBucketTilTwoMeters:
                    pointInSequenceEnum = PointInSequenceVerifyWizard.ExtendBucketFully;
                    LabelSettings();
                    break;

                case PointInSequenceVerifyWizard.MeasureAfter_ExtendingBucket:
                    pointInSequenceEnum = PointInSequenceVerifyWizard.MoveExtendedBucketTilTwoMeters;
                    LabelSettings();
                    break;

                case PointInSequenceVerifyWizard.TakeBucketFullyIn:
                    pointInSequenceEnum = PointInSequenceVerifyWizard.MeasureAfter_ExtendingBucket;
                    LabelSettings();
                    break;

                case PointInSequenceVerifyWizard.MoveInTakenBucketTilTwoMeters:
                    pointInSequenceEnum = PointInSequenceVerifyWizard.TakeBucketFullyIn;
                    LabelSettings();
                    break;

                case PointInSequenceVerifyWizard.MeasureAfter_TakingBucketIn:
                    pointInSequenceEnum = PointInSequenceVerifyWizard.MoveInTakenBucketTilTwoMeters;
                    LabelSettings();
                    break;
            }
        }

        #endregion
    }
}
