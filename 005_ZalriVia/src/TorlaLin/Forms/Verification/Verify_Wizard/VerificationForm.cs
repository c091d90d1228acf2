/*
 * A wizard form steps the operator through nine bucket-verification stages, labelled "1/10" to
 * "9/10", redrawing the excavator view on every sensor update. The current stage in
 * pointInSequenceEnum chooses the instruction text, the stage counter and which buttons show. Next
 * and Yes move one stage forward, Back moves one stage back, and each move re-runs LabelSettings.
 * Sensor events from the main menu's serial port supervisor are marshalled onto the UI thread and
 * drawn. A bucket or tilt calculation error closes the form behind an explanation window.
 * DisposeAndClose detaches every handler and disposes the drawing object and buttons before the
 * form closes.
 */
using TorlaLin.Controls;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Verification.DetailWindows;
using ZalriVia.DrawingClasses;
using ZalriVia.Common.Logging;
using ZalriVia.SensorModule;
using Microsoft.DirectX;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard;
using ZalriVia;

namespace TorlaLin.Forms.Verification.Verify_Wizard
{
    public class VerificationForm : ZalriViaForm
    {
        #region Variables

        /// <summary>
        /// Renders the screen bitmap on each sensor update and exposes updateExcavator, whose
        /// errorCalculationPosition is checked after every draw.
        /// </summary>
        private DrawImageClass drawImageClass;
        /// <summary>
        /// Current wizard stage; it drives the label text, button visibility, which details form
        /// opens, and where Next, Yes and Back lead.
        /// </summary>
        private PointInSequenceVerifyWizard pointInSequenceEnum;
        /// <summary>
        /// Not read here; it is handed on to VerificationSuccesful and SetBuckettipOnGroundForm so
        /// those forms know how the wizard was entered.
        /// </summary>
        private FromYesNoForm_Or_Menu fromYesNoFormOrMenuEnum;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton DetailsButton;
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        /// <summary>
        /// Gates drawing in the sensor handler; nothing in this class sets it to false.
        /// </summary>
        private bool bDraw = true;
        /// <summary>
        /// Set once a bucket or tilt calculation error is seen; the same sensor handler then shows
        /// an explanation window and closes the form.
        /// </summary>
        private bool bCloseForm = false;
        /// <summary>
        /// False only while the sensor handler is drawing; it stops a second draw from starting
        /// mid-draw, and DisposeAndClose waits on it.
        /// </summary>
        private bool bFinishedDrawing = true;
        
        #endregion Variables

        #region Windows Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

            // 
            // Никакъв друг код в конструктора!!!
            // 

            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "VerificationForm";
            this.Text = "VerificationForm";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The order of these steps matters: mainMenuForm and pointInSequenceEnum must be set
        /// before AddControlsAndCreateObjects, which dereferences mainMenuForm and, through
        /// LabelSettings, reads the stage.
        /// </summary>
        public VerificationForm(MainMenuForm mainMenuFormIncoming,
                                FromYesNoForm_Or_Menu fromYesNoOrMenuIncoming,
                                PointInSequenceVerifyWizard pointInSequenceIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.fromYesNoFormOrMenuEnum = fromYesNoOrMenuIncoming;
            this.pointInSequenceEnum = pointInSequenceIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Buttons are created before LabelSettings because LabelSettings toggles their Visible
        /// flags. The sensor subscription comes last, so the first event finds the drawing object
        /// and buttons ready.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The drawing surface is sized to the main menu's screen resolution and uses the
            // RefBucket reference mode.
            this.drawImageClass = new DrawImageClass(new Size(this.mainMenuForm.ComputerScreenResolution.Width, this.mainMenuForm.ComputerScreenResolution.Height), this.mainMenuForm, enumReferenceMode.RefBucket);

            ButtonSettings();
            LabelSettings();

            drawImageClass.SetModeToTestExcavator();

            // From here on every NewSensorData event redraws this form until DisposeAndClose
            // removes the handler.
            this.mainMenuForm.serialPortSupervisor.NewSensorData += new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
        }

        private void ButtonSettings()
        {
            this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(this.mainMenuForm, this);
            this.DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);

            this.BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);

            this.YesButton = this.mainMenuForm.gmc.buttonMet.GetYesButton(this.mainMenuForm, this);
            this.YesButton.Pressed += new EventHandler(YesButton_Pressed);

            this.NoButton = this.mainMenuForm.gmc.buttonMet.GetNoButton(this.mainMenuForm, this);
            this.NoButton.Pressed += new EventHandler(NoButton_Pressed);
        }

        /// <summary>
        /// Sets the instruction text and "n/10" counter for the current stage and switches between
        /// the instruction button set and the Yes/No question set. Only the question stages 3, 6
        /// and 9 show Yes/No.
        /// </summary>
        private void LabelSettings()
        {
            switch (this.pointInSequenceEnum)
            {
                // Unlike the other stages, this one leaves button visibility as it already is.
                case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:
                    this.drawImageClass.sTestExcavatorString = this.mainMenuForm.allTextStrings.Verify_SetBucketOnGroundAndMark;
                    drawImageClass.sNumberInTestExavatorString = "1/10";
                    break;

                case PointInSequenceVerifyWizard.LiftBucketTwoMeters:
                    // The distance shown is Return_Right_MeasUnit(2f) rounded to a whole number.
                    // For example, 6.56 shows as "7", and a midpoint such as 2.5 shows as "2"
                    // because Math.Round rounds half to even. The distance is followed by the
                    // lowercased unit name.
                    this.drawImageClass.sTestExcavatorString = this.mainMenuForm.allTextStrings.Verify_MoveUntilDistancesAreEqualFirstPart + " "
                                                             + Math.Round(this.mainMenuForm.ex.Return_Right_MeasUnit(2f), 0)
                                                             + " " + this.mainMenuForm.allTextStrings.Navigation_MeasuringUnit.ToLower()
                                                             + this.mainMenuForm.allTextStrings.Verify_MoveUntilDistancesAreEqualSecondPart;
                    drawImageClass.sNumberInTestExavatorString = "2/10";

                    YesNoButtonInvisible();
                    break;

                case PointInSequenceVerifyWizard.MoveExtendedBucketTilTwoMeters:
                    YesNoButtonInvisible();
                    drawImageClass.sNumberInTestExavatorString = "5/10";
                    drawImageClass.sTestExcavatorString = mainMenuForm.allTextStrings.Verify_MoveExtendedBucketUntilDistancesAreEqual;
                    break;

                // This stage uses the same instruction text as MoveExtendedBucketTilTwoMeters;
                // only the counter "8/10" tells them apart.
                case PointInSequenceVerifyWizard.MoveInTakenBucketTilTwoMeters:
                    YesNoButtonInvisible();
                    drawImageClass.sNumberInTestExavatorString = "8/10";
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
                    drawImageClass.sTestExcavatorString = this.mainMenuForm.allTextStrings.Verify_AreYouHappyWithAccuracy;
                    break;

                // An unlisted stage leaves the previous text, counter and buttons untouched.
                default:
                    break;
            }
        }

        /// <summary>
        /// Instruction stages show Details, Next and Back, and hide Yes and No.
        /// </summary>
        private void YesNoButtonInvisible()
        {
            this.YesButton.Visible = false;
            this.NoButton.Visible = false;

            this.DetailsButton.Visible = true;
            this.NextButton.Visible = true;
            this.BackButton.Visible = true;
        }

        /// <summary>
        /// Question stages hide Details and Next, so the operator must answer Yes or No or go Back.
        /// </summary>
        private void YesNoButtonVisible()
        {
            this.YesButton.Visible = true;
            this.NoButton.Visible = true;

            this.DetailsButton.Visible = false;
            this.NextButton.Visible = false;
            this.BackButton.Visible = true;
        }

        /// <summary>
        /// Runs on each sensor update. It draws the view when no draw is in progress, then closes
        /// the form if the last calculation reported a bucket or tilt error.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // When called off the UI thread, the handler re-runs itself on the UI thread through a
            // blocking Invoke and returns, so its body only ever runs on the UI thread.
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke((MethodInvoker)delegate { serialPortSupervisor_NewSensorData(sender, e); });
                }
                catch (System.ObjectDisposedException ex)
                {
                    // An ObjectDisposedException, raised when the form is already gone, is logged
                    // and the update is dropped.
                    ExceptionLogger.LogToFile(ex);
                }

                return;
            }

            // The main menu's flag stays false for the whole handler and is set back to true at
            // its end, including after the form has closed itself.
            mainMenuForm.bNewSensorData_ActionsFinished = false;


            // If a previous draw has not finished, this update only checks bCloseForm and
            // otherwise does nothing.
            if (this.bDraw && bFinishedDrawing)
            {
                bFinishedDrawing = false;

                // A new bitmap is assigned on every update, and Refresh repaints at once instead
                // of waiting for the message loop.
                this.PictureBox_ZalriViaForm.Image = this.drawImageClass.ReturnScreenBitmap();
                this.PictureBox_ZalriViaForm.Refresh();

                // Bucket and tilt errors are handled the same way: the form is disabled and marked
                // to close. Any other value keeps the wizard running.
                ErrorCalculationPositon enumError = drawImageClass.updateExcavator.errorCalculationPosition;

                switch (enumError)
                {

                    case ErrorCalculationPositon.BucketCalculation:
                        this.Enabled = false;
                        bCloseForm = true;
                        break;

                    case ErrorCalculationPositon.TiltCalculation:
                        this.Enabled = false;
                        bCloseForm = true;

                        break;

                    default:
                        //nothing
                        break;

                }

                // Set back before the close check, so DisposeAndClose below does not wait on this
                // handler's own draw.
                bFinishedDrawing = true;
            }

            if (bCloseForm)
            {
                if (mainMenuForm != null)
                {
                    // Detaching first means no further updates reach this form while the
                    // explanation window opens and this form is disposed.
                    mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                }

                // The direct-on-bucket hint is shown only when the main menu option is on and the
                // current excavator's stored sensor placement equals DirectlyOnBucket. Otherwise
                // the NaN explanation opens with the error position that caused the close.
                if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket == mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true))
                {
                    //Explain "show where to go" when bucket sensor DirectlyOnBucket installed
                    new ShowWhereToGoWhenDirectlyOnBucket(this.mainMenuForm, 0) { Visible = true }.Activate();
                }
                else
                {
                    new ExplainWhatToDoWhenYouGetNaN(this.mainMenuForm, drawImageClass.updateExcavator.errorCalculationPosition) { Visible = true }.Activate();
                }
     
                DisposeAndClose();

            }

            mainMenuForm.bNewSensorData_ActionsFinished = true;
        }


        /// <summary>
        /// Ends the wizard from any path: calculation error, final Yes/Next, No, or Back from stage
        /// 2. It detaches the sensor handler, waits for any draw in progress, disposes the drawing
        /// object and buttons, removes the button handlers, and then closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            // Spins until any draw in progress has set bFinishedDrawing back to true.
            while (!bFinishedDrawing)
            { }

            if (drawImageClass != null) drawImageClass.Dispose(); if (BackButton != null) BackButton.Dispose(); if (NextButton != null) NextButton.Dispose(); if (DetailsButton != null) DetailsButton.Dispose(); if (YesButton != null) YesButton.Dispose(); if (NoButton != null) NoButton.Dispose();

            if (mainMenuForm != null)
            {                
                // Removing a delegate that is no longer attached has no effect in C#, so repeating
                // the removal changes nothing.
                mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            if (DetailsButton != null)
            {
                // A new EventHandler for the same instance method and target compares equal to the
                // one added in ButtonSettings, so this removes it.
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }

            if (YesButton != null)
            {
                YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            }

            if (NoButton != null)
            {
                NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            }

            if (drawImageClass != null) drawImageClass.Dispose(); if (BackButton != null) BackButton.Dispose(); if (NextButton != null) NextButton.Dispose(); if (DetailsButton != null) DetailsButton.Dispose(); if (YesButton != null) YesButton.Dispose(); if (NoButton != null) NoButton.Dispose();

            // Closing and disposing the form itself is the final step, after all of its resources
            // are released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Ground stages 1, 4 and 7 open the bucket-tip-on-ground details, and lift stages 2, 5 and
        /// 8 open the lift details. Question stages fall to the default, where Details is hidden
        /// anyway.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            switch (pointInSequenceEnum)
            {
                case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:
                case PointInSequenceVerifyWizard.ExtendBucketFully:
                case PointInSequenceVerifyWizard.TakeBucketFullyIn:
                    new SetBucketTipOnGroundDetailsForm(this.mainMenuForm, this, pointInSequenceEnum) { Visible = true }.Activate();
                    break;

                case PointInSequenceVerifyWizard.LiftBucketTwoMeters:
                case PointInSequenceVerifyWizard.MoveExtendedBucketTilTwoMeters:
                case PointInSequenceVerifyWizard.MoveInTakenBucketTilTwoMeters:

                    new LiftUntilTwoMeterDetailsForm(this.mainMenuForm, this, pointInSequenceEnum) { Visible = true }.Activate();
                    break;
                    

                default:
                    break;
            }
        }

        /// <summary>
        /// Yes and Next share one handler because each stage shows only one of the two buttons.
        /// </summary>
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            ToDoWhenYesAndNextButtonPressed();
        }

        /// <summary>
        /// Advances exactly one stage, in the order 1 → 2 → 3 → 4 → 5 → 6 → 7 → 8 → 9, and
        /// refreshes the labels. After stage 9 (MeasureAfter_TakingBucketIn) the wizard ends in the
        /// success form.
        /// </summary>
        private void ToDoWhenYesAndNextButtonPressed()
        {
            switch (pointInSequenceEnum)
            {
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
                    // The form is disabled first so no further button press runs while the success
                    // form opens and this form closes.
                    this.Enabled = false;
                   
                    new VerificationSuccesful(this.mainMenuForm, this.fromYesNoFormOrMenuEnum) { Visible = true }.Activate();
                    DisposeAndClose();

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// A No answer at any question stage (3, 6 or 9) ends the wizard. It uses the same
        /// placement test as the error path to choose the hint window.
        /// </summary>
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket == mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true))
            {
                //Explain "show where to go" when bucket sensor DirectlyOnBucket installed
                new ShowWhereToGoWhenDirectlyOnBucket(this.mainMenuForm, 0) { Visible = true }.Activate();
            }
            else
            {
                // This window is activated before it is made visible, the reverse of the order
                // used for the other windows.
                ExplainWhatToDoWhenWrongMeasurement wndw = new ExplainWhatToDoWhenWrongMeasurement(this.mainMenuForm);
                wndw.Activate();
                wndw.Visible = true;
            }

            DisposeAndClose();
        }
        
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            ToDoWhenYesAndNextButtonPressed();
        }
       
        /// <summary>
        /// Steps back one stage. From stage 2, it instead reopens SetBuckettipOnGroundForm at
        /// PlaceBucketOnGroundAndMark with a zero vector and 0, then closes this form. At stage 1,
        /// Back does nothing.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (pointInSequenceEnum)
            {
                case PointInSequenceVerifyWizard.LiftBucketTwoMeters:
                    this.Enabled = false;
                    new SetBuckettipOnGroundForm(this.mainMenuForm, PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark, new Vector3(0, 0, 0), 0, fromYesNoFormOrMenuEnum) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;

                case PointInSequenceVerifyWizard.MeasureAfter_LiftingTwoMeters:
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

                // For example, from stage 6 (MeasureAfter_ExtendingBucket), Back returns to stage
                // 5 and the Yes/No buttons give way to Details, Next and Back.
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

                default:
                    break;
            }
        }
    }
}
