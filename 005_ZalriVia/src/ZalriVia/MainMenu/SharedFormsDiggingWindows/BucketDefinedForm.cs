/*
 * Runs a two-step window in which the operator sets two bucket points, advanced by Next and
 * reversed by Back. The first Next sets bStartDrawing, so each NewSensorData event from the serial
 * port supervisor redraws the picture box from drawImageClass. The second Next stores the bucket
 * values, builds a fresh drawing object with the bucket reference point, starts the digging view
 * and closes. The handler, Back and DisposeAndClose share the bStartDrawing and bFinishedDrawing
 * flags, and the last two spin until a redraw in progress has finished. A bucket or tilt
 * calculation error reported during an update replaces the window with an explanation window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicMethods.GraphicMethodsCE;
using ZalriViaColorsCE;
using ZalriVia.GraphicClasses;
using ZalriViaGlobalCE;
using ZalriVia.OpenCloseHardware;

using ZalriVia.SerialMessageMethods;
using ZalriVia.DrawingClasses;
using ZalriVia.Sensor.SerialPortIO;
using GraphicClassesLibraryCE;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard;

using OpenNETCF.Threading;



namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
    internal class BucketDefinedForm : ZalriViaForm
    {        

        #region Variables

        #region From constructor

        #endregion

        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Handed back to ChangeDiggingModeForm when Back is pressed on the first step.
        /// </summary>
        PreviousForm previousFormEnum;
        /// <summary>
        /// Gates redrawing in the sensor handler. Next on the first step sets it and Back on the
        /// second step clears it.
        /// </summary>
        bool bStartDrawing = false;
        /// <summary>
        /// Second condition for redrawing, checked together with bFinishedDrawing.
        /// </summary>
        bool bDraw = true;
        /// <summary>
        /// False only while the sensor handler renders a frame. DisposeAndClose and Back spin until
        /// it is true again.
        /// </summary>
        bool bFinishedDrawing = true;
        /// <summary>
        /// Current wizard step. LabelSettings, Next and Back all branch on it.
        /// </summary>
        PointInSequence pointInSequenceEnum;
        #endregion
        #region Other Objects

        #endregion

        private enum PointInSequence
        {
            PlaceBucketFirstPoint = 0,
            PlaceBucketSecondPoint = 1,
        }

        #region Constructor

        internal BucketDefinedForm(MainMenuForm mainMenuFormIncoming, PreviousForm previousFormIncoming, int iFirstSelectedIndexIncoming)
		{            
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
           
			InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            previousFormEnum = previousFormIncoming;

            // Must be set before AddControlsAndCreateObjects, because LabelSettings reads it to
            // choose the step text.
            pointInSequenceEnum = PointInSequence.PlaceBucketFirstPoint;
            iFirstSelectedIndex = iFirstSelectedIndexIncoming;

			AddControlsAndCreateObjects();
		}
        

        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BucketDefinedForm";
            this.Text = "BucketDefinedForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// drawImageClass is created before LabelSettings runs, because LabelSettings writes its
        /// strings into that object.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
#region Window

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The drawing surface is sized to the full screen resolution and uses bucket reference
            // mode.
            drawImageClass = new DrawImageClass(new System.Drawing.Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height),mainMenuForm,enumReferenceMode.RefBucket);

            ButtonSettings();
            LabelSettings();
    


            // Removed again in DisposeAndClose, so the handler stops receiving updates once the
            // window closes.
            mainMenuForm.serialPortSupervisor.NewSensorData +=new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);


            // A static bucket window is shown until Next starts live drawing.
            PictureBox_ZalriViaForm.Image = drawImageClass.ReturnBucketDefinedWindow();
            #endregion
        }
        
        
        #region Define Objects And Their Properties Before Created

        private DrawImageClass drawImageClass;
        #endregion


        private void ButtonSettings()
        {
            #region Positions

            Point TopLeftOfwindow = Location;
            // With Location.X 0, screen width 640, side distance 10 and button width 100, X = 0 -
            // 10 + 640 - 100 = 530.
            Rectangle BackButtonRect = new Rectangle(
                TopLeftOfwindow.X - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide + mainMenuForm.ComputerScreenResolution.Width - mainMenuForm.graphicParameters.MenuBackButtonWidth,
                Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, 
                mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);

            // Placed left of Back and stepping over Back's width. With a gap of 5, X = 530 - 5 -
            // 100 = 425.
            Rectangle NextButtonRect = new Rectangle(
                BackButtonRect.X - mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons - BackButtonRect.Width, BackButtonRect.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            // Placed left of Next. Its Y uses the select button height and bottom distance rather
            // than Back's Y.
            Rectangle PreviousButtonRect = new Rectangle(
                NextButtonRect.X - mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons - NextButtonRect.Width, 
                Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
                mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            #endregion
            
            #region Button Back
            
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            #endregion
            

            #region Button Next           

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            #endregion
        }

        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;

        /// <summary>
        /// Passed back to ChangeDiggingModeForm on Back so that form can restore its selection.
        /// </summary>
        private int iFirstSelectedIndex;


        private void LabelSettings()
        {
            // Sets the instruction text and the step counter ("1/2" or "2/2") on the drawing
            // object. This runs from AddControlsAndCreateObjects for the first step and again when
            // Next moves to the second step.
            switch(pointInSequenceEnum)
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

       
        /// <summary>
        /// Runs on every sensor update, including the first step where nothing is redrawn.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            if (bStartDrawing)
            {
                // Tells the main menu that this update's work is still in progress while the frame
                // is drawn.
                mainMenuForm.bNewSensorData_ActionsFinished = false;

                if (bDraw && bFinishedDrawing)
                {                    
                    // Cleared around the render so DisposeAndClose and Back wait instead of
                    // touching drawImageClass mid-frame.
                    bFinishedDrawing = false;                 
                    PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
                    PictureBox_ZalriViaForm.Refresh();
                    bFinishedDrawing = true;
                }
            }

            // Reached whether or not a frame was drawn, so the main menu always sees the update as
            // finished.
            mainMenuForm.bNewSensorData_ActionsFinished = true;

            // Only bucket and tilt calculation errors switch to the explanation window. The form
            // is disabled first so no button press runs while it closes.
            if(drawImageClass.updateExcavator.errorCalculationPosition == ErrorCalculationPositon.BucketCalculation || drawImageClass.updateExcavator.errorCalculationPosition == ErrorCalculationPositon.TiltCalculation)
            {
                Enabled = false;
                new ExplainWhatToDoWhenYouGetNaN(mainMenuForm, drawImageClass.updateExcavator.errorCalculationPosition){ Visible = true}.Activate();
                DisposeAndClose();
            }            
        }
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Unsubscribes from sensor data first so no new redraw starts, then waits for any current
        /// one before disposing the drawing object and buttons.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            
            // Empty spin loop that exits once the sensor handler has finished its current frame.
            do
            {

            } while (!bFinishedDrawing);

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
                mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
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

            // Final step, after every handler and disposable owned here has been released.
            UseFulDisposeMethods.CloseAndDispose( this);
        }


        
        #endregion

        #region Fired when mouse buttons are pressed


        /// <summary>
        /// The first press enables live drawing and moves to step two. The second press commits the
        /// bucket values and leaves the window.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            switch(pointInSequenceEnum)
            {
                case PointInSequence.PlaceBucketFirstPoint:
                    bStartDrawing = true;
                    // Switches the drawing object into bucket-defining mode before live redraws
                    // begin.
                    drawImageClass.SetModeToDefineWithBucket();
                    pointInSequenceEnum = PointInSequence.PlaceBucketSecondPoint;
                    LabelSettings();
                    break;
                case PointInSequence.PlaceBucketSecondPoint:
                    
                    // The values are stored before the object holding them is disposed on the next
                    // line.
                    drawImageClass.StoreBucketDefinedValues();
                    drawImageClass.Dispose();

                    // A fresh drawing object receives the bucket reference point from the values
                    // just stored.
                    drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm,enumReferenceMode.RefBucket);
                    drawImageClass.SetReferencePointBucket();
                    // Starts the digging view before this window disposes itself.
                    mainMenuForm.StartRightDiggingFrom( false);                    
                    pointInSequenceEnum = PointInSequence.PlaceBucketSecondPoint;
                    DisposeAndClose();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// On the first step, Back returns to the mode selection form. On the second step it resets
        /// to the first step in place.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (pointInSequenceEnum)
            {
                case PointInSequence.PlaceBucketFirstPoint:                    
                    // The mode selection form reopens with the bucket-defined option, the original
                    // selected index and the previous form.
                    new ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard.ChangeDiggingModeForm
                        (mainMenuForm, Possible_Projects_OneDTwoD.Bucketdefined,iFirstSelectedIndex,previousFormEnum) {Visible=true }.Activate();                    
                    DisposeAndClose();
                    break;
                case PointInSequence.PlaceBucketSecondPoint:
                    // Drawing is stopped before the wait so no later sensor update replaces the
                    // reset image.
                    bStartDrawing = false;
                    do
                    {

                    }while(!bFinishedDrawing);

                    pointInSequenceEnum = PointInSequence.PlaceBucketFirstPoint;
                    // The static bucket window is restored. LabelSettings is not called, so the
                    // step text set for the second step stays on drawImageClass.
                    PictureBox_ZalriViaForm.Image = drawImageClass.ReturnBucketDefinedWindow();
                    PictureBox_ZalriViaForm.Refresh();
                    break;
                default:
                    break;
            }
        }

        #endregion
    }
}
