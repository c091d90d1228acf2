/*
 * Runs a two-step wizard window in which the operator places the bucket at a first and then a
 * second point to define the bucket reference. The constructor stores the main menu, the form to
 * return to and a selected index. It then builds a DrawImageClass in bucket reference mode, the
 * wizard buttons and the step label, and subscribes to sensor data. The first Next press starts a
 * live redraw on each sensor event. The second Next press stores the bucket values and hands over
 * to digging. Back either returns to the first step or reopens ChangeDiggingModeForm, and each
 * exit shown here goes through DisposeAndClose.
 */
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.Enums;
using TorlaLin.Forms.Sensor;
using TorlaLin.Forms.Verification.Verify_Wizard;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard
{
    /// <summary>
    /// Summary description for BucketDefinedForm.
    /// </summary>
    public class BucketDefinedForm : ZalriViaForm
    {
        /// <summary>
        /// Renders the wizard images. After the second point is stored it is replaced by a fresh
        /// instance, and it is disposed on close.
        /// </summary>
        ZalriVia.DrawingClasses.DrawImageClass drawImageClass;
        /// <summary>
        /// Passed back to ChangeDiggingModeForm when Back is pressed on the first step.
        /// </summary>
        PreviousForm previousFormEnum;
        bool bDraw = true;
        /// <summary>
        /// Set when Next leaves the first step and cleared when Back returns to it. While it is
        /// false, sensor events cause no redraw.
        /// </summary>
        bool bStartDrawing;
        /// <summary>
        /// Current wizard step. It decides what Next, Back and LabelSettings do.
        /// </summary>
        PointInSequence pointInSequenceEnum;
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        /// <summary>
        /// Handed back to ChangeDiggingModeForm together with previousFormEnum when the wizard is
        /// left through Back.
        /// </summary>
        int iFirstSelectedIndex;
        /// <summary>
        /// False only while the sensor handler is replacing the picture. DisposeAndClose and the
        /// Back step wait on it before touching drawImageClass.
        /// </summary>
        bool bFinishedDrawing = true;
        /// <summary>
        /// The two wizard steps, shown to the operator as 1/2 and 2/2.
        /// </summary>
        public enum PointInSequence
        {
            PlaceBucketFirstPoint,
            PlaceBucketSecondPoint
        }

        #region WindowsDesigner
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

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

        #endregion


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BucketDefinedForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BucketDefinedForm";
            this.Text = "BucketDefinedForm";
            this.ResumeLayout(false);

        }

        public BucketDefinedForm(MainMenu.MainMenuForm mainMenuFormIncoming,  PreviousForm previousFormIncoming, int iFirstSelectedIndexIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.previousFormEnum = previousFormIncoming;
            pointInSequenceEnum = PointInSequence.PlaceBucketFirstPoint;
            iFirstSelectedIndex = iFirstSelectedIndexIncoming;

            // Runs last because it reads mainMenuForm and, through LabelSettings,
            // pointInSequenceEnum, which must already be set.
            AddControlsAndCreateObjects();
        }

        #region Public

        /// <summary>
        /// Adds controls from visual designer. And creates the objects that is necessary for this window 
        /// like buttons and drawImageClass
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // The drawing surface is sized to the full screen resolution and works in RefBucket
            // mode.
            this.drawImageClass = new ZalriVia.DrawingClasses.DrawImageClass(
                new System.Drawing.Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), 
                mainMenuForm, enumReferenceMode.RefBucket);
            // LabelSettings writes into drawImageClass, so it has to follow the creation above.
            ButtonSettings();
            LabelSettings();
            // Until DisposeAndClose removes this subscription, every sensor event runs
            // serialPortSupervisor_NewSensorData.
            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            // The first step shows the static bucket-defined window. Live drawing only begins
            // after Next.
            this.PictureBox_ZalriViaForm.Image = drawImageClass.ReturnBucketDefinedWindow();
        }


        #endregion

        #region ButtonsAndLabels


        private void ButtonSettings()
        {
            Rectangle RightBackButton = new Rectangle(
                Location.X  
                   - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide
                   + mainMenuForm.ComputerScreenResolution.Width 
                   - mainMenuForm.graphicParameters.MenuBackButtonWidth,

                Location.Y 
                   + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height 
                   - mainMenuForm.graphicParameters.MenuBackButtonHeight 
                   - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,

                   mainMenuForm.graphicParameters.MenuBackButtonWidth,
                   mainMenuForm.graphicParameters.MenuBackButtonHeight);

            Rectangle LeftNextButton = new Rectangle(
                RightBackButton.X - mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons - RightBackButton.Width,
                RightBackButton.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle NextButtonRectangle = new Rectangle(
                LeftNextButton.X - mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons - LeftNextButton.Width,
                Location.Y 
                   + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height 
                   - mainMenuForm.graphicParameters.SelectButtonHeight 
                   - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);

            // Back and Next come ready-made from buttonMet, and their Pressed events drive every
            // step change of this wizard.
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);  
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
        }

        private void LabelSettings()
        {
            // Writes the instruction text and the step counter into drawImageClass, which draws
            // them. Any other value leaves the previous text in place.
            switch (pointInSequenceEnum)
            {
                case PointInSequence.PlaceBucketFirstPoint:
                    drawImageClass.sTestExcavatorString = mainMenuForm.allTextStrings.Digging_TellToSetFirstChangePoint;
                    drawImageClass.sNumberInTestExavatorString = "1/2";
                    break;
                case PointInSequence.PlaceBucketSecondPoint:
                    drawImageClass.sTestExcavatorString = mainMenuForm.allTextStrings.Digging_TellToSetSecondChangePoint;
                    drawImageClass.sNumberInTestExavatorString = "2/2";
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Redraws the live picture on each sensor event once drawing has started. It then checks
        /// whether the excavator position calculation failed.
        /// </summary>
        void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            if (bStartDrawing)
            {
                // Cleared while this handler works and set again below, including when no redraw
                // happens.
                mainMenuForm.bNewSensorData_ActionsFinished = false;
                if (bDraw & bFinishedDrawing)
                {
                    // Held false around the image swap so that code waiting on it does not dispose
                    // drawImageClass in the middle of ReturnScreenBitmap.
                    bFinishedDrawing = false;
                    this.PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
                    this.PictureBox_ZalriViaForm.Refresh();
                    bFinishedDrawing = true;
                }
            }
            mainMenuForm.bNewSensorData_ActionsFinished = true;
            // A bucket or tilt calculation error ends this step: the form is disabled, the help
            // screen for that error is opened and this form is closed. None and any other value
            // leave the step running.
            switch (drawImageClass.updateExcavator.errorCalculationPosition)
            {

                case ZalriVia.DrawingClasses.ErrorCalculationPositon.None:
                    
                    break;
                case ZalriVia.DrawingClasses.ErrorCalculationPositon.BucketCalculation:
                case ZalriVia.DrawingClasses.ErrorCalculationPositon.TiltCalculation:
                    this.Enabled = false;
                    ExplainWhatToDoWhenYouGetNaN ExplainWhatToDoWhenYouGetNaN = new ExplainWhatToDoWhenYouGetNaN(
                        mainMenuForm, drawImageClass.updateExcavator.errorCalculationPosition);
                    ExplainWhatToDoWhenYouGetNaN.Visible = true;
                    ExplainWhatToDoWhenYouGetNaN.Activate();
                    // The help window opened above stays open while this form unsubscribes and
                    // closes.
                    DisposeAndClose();
                    break;
                default:
                    break;
            }
            
        }

        /// <summary>
        /// Unsubscribes from sensor data first so that no new redraw starts, waits for any running
        /// redraw, and disposes the drawing object and buttons. It then detaches the button
        /// handlers and closes the form through UseFulDisposeMethods.
        /// </summary>
        public override void DisposeAndClose()
        {

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            // Waits for a redraw already inside the sensor handler to finish before drawImageClass
            // is disposed.
            while (bFinishedDrawing == false)
            {
               
            }
            if (drawImageClass != null)
            {
                drawImageClass.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (drawImageClass != null)
            {
                drawImageClass.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// On the first step, Next turns on live drawing and moves to the second step. On the
        /// second step, it stores the definition, sets the bucket reference point and leaves for
        /// the digging window.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
        {
            switch (pointInSequenceEnum)
            {
                case PointInSequence.PlaceBucketFirstPoint:
                    this.bStartDrawing = true;
                    // Switches the drawing to bucket definition. Together with bStartDrawing
                    // above, this makes sensor events show the live position for the second point.
                    drawImageClass.SetModeToDefineWithBucket();
                    pointInSequenceEnum = PointInSequence.PlaceBucketSecondPoint;
                    // Updates the instruction text and the counter to 2/2 for the new step.
                    LabelSettings();
                    break;
                case PointInSequence.PlaceBucketSecondPoint:
                    // The values are stored before the old drawing object is disposed. A fresh
                    // RefBucket instance then sets the reference point from them.
                    drawImageClass.StoreBucketDefinedValues();
                    drawImageClass.Dispose();
                    drawImageClass = new ZalriVia.DrawingClasses.DrawImageClass(new System.Drawing.Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);
                    drawImageClass.SetReferencePointBucket();
                    // Opens the digging window with false, after which this wizard closes itself.
                    mainMenuForm.StartRightDiggingFrom(false);
                    pointInSequenceEnum = PointInSequence.PlaceBucketSecondPoint;
                    DisposeAndClose();
                    break;
                default:
                    break;
            }
            
        }


        /// <summary>
        /// On the first step, Back reopens ChangeDiggingModeForm with the stored index and return
        /// target and closes this form. On the second step, it stops live drawing and shows the
        /// first step again.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (pointInSequenceEnum)
            {
                case PointInSequence.PlaceBucketFirstPoint:
                    ChangeDiggingModeForm ChangeDiggingModeForm = new ChangeDiggingModeForm(
                        mainMenuForm, Possible_Projects_OneDTwoD.Bucketdefined, iFirstSelectedIndex, previousFormEnum);
                    ChangeDiggingModeForm.Visible = true;
                    ChangeDiggingModeForm.Activate();
                    DisposeAndClose();
                    break;
                case PointInSequence.PlaceBucketSecondPoint:
                    // Stops new redraws first and then waits for a running one. This keeps a late
                    // sensor redraw from overwriting the static window set below.
                    this.bStartDrawing = false;
                    while (bFinishedDrawing == false)
                    {
                       
                    }
                    pointInSequenceEnum = PointInSequence.PlaceBucketFirstPoint;
                    // Restores the static first-step image. The instruction text is not reset here
                    // because LabelSettings is not called.
                    this.PictureBox_ZalriViaForm.Image = drawImageClass.ReturnBucketDefinedWindow();
                    this.PictureBox_ZalriViaForm.Refresh();
                    break;
                default:
                    break;
            }
        }


        #endregion
    }
}
