/*
 * A screen for checking bucket accuracy redraws an excavator view each time the serial-port
 * supervisor reports new sensor data. The constructor builds a bucket-reference drawing object and
 * then wires the buttons and the sensor subscription. The sensor handler and DisposeAndClose share
 * two flags under one lock. Closing sets the closing flag and then waits until any redraw in
 * progress has finished. Only after that does it unhook the events and dispose the buttons, the
 * picture box and the drawing object.
 */
using System;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Business.Kinematics;
using TorlaLin.Enums;
using ZalriVia.DrawingClasses;
using TorlaLin.Forms.Sensor;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.Presentation.Components;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Forms.Verification.VerifyBucketCoordinate
{
    public class UseBucketAccuracyVerifyForm : ZalriViaForm
    {
        /// <summary>
        /// Set only by DisposeAndClose, under drawLock. Once it is true, the sensor handler returns
        /// at once and stops subscribing itself again.
        /// </summary>
        Boolean bTimeTCLose;
        DrawImageClass drawImageClass;
        dVector3[] dCoordinatesList;
        private PictureBoxButton BackButton, NextButton, SaveButton;
        /// <summary>
        /// Starts true, so closing before any sensor data has arrived does not wait at all.
        /// </summary>
        private Boolean bFinishedDrawing = true;
        /// <summary>
        /// Guards both flags and is the monitor that DisposeAndClose waits on and the sensor
        /// handler pulses.
        /// </summary>
        private readonly object drawLock = new object();

        private System.ComponentModel.IContainer components = null;
        public UseBucketAccuracyVerifyForm(MainMenuForm mainMenuFormIncoming, dVector3[] dCoordinatesListIncoming)
            : base()
        {
            InitializeComponent();

            dCoordinatesList = dCoordinatesListIncoming;
            // The drawing object is sized from the main menu's screen resolution and works in
            // bucket reference mode.
            drawImageClass = new DrawImageClass(new System.Drawing.Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);

            // This runs last because it subscribes the sensor handler, which uses drawImageClass,
            // so that object must already exist.
            AddControlsAndCreateObjects();
        }
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            // The rectangle is given in base coordinates and scaled to the current screen by
            // AdjustToScreenSize.
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.BackGroundMap_SetBucketPushNext, FontClass.Font_Regular_30f, new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(400f, 10f, 230f, mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));

            mainMenuForm.gmc.graphBitmapMet.DrawWholebackGroundPictureSeeThrough(ImageFileRetriever.Move_Illustration_Position1_640x360(), Graphics_ZalriViaForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            // From this point the sensor handler can run.
            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            
        }
        /// <summary>
        /// Redraws the view once per sensor event. It removes itself from NewSensorData for the
        /// length of the redraw, so further events do not start another redraw while this one is
        /// running. Afterwards it subscribes again unless the form is closing.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            lock (drawLock)
            {
                if (bTimeTCLose)
                {
                    return;
                }
                // The flag check and this mark happen under one lock. So DisposeAndClose either
                // sets the closing flag before this redraw starts, or it waits for the redraw to
                // finish.
                bFinishedDrawing = false;
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            // When the circle centre is known, the excavator model is updated. Otherwise the turn
            // view is rendered straight into the picture box.
            if (mainMenuForm.gpsInformation.CircleCentreFound)
            {
                // These are passed by reference only to satisfy the call, and their values
                // afterwards are not read here.
                float fPitch = 0.0f;
                HeightOfBucket heightOfBucket = HeightOfBucket.BelowTarget;
                drawImageClass.updateExcavator.EquateExcavator(ref fPitch, ref heightOfBucket, true);

            }
            else
            {
                drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.turn;
                PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
            }
            PictureBox_ZalriViaForm.Refresh();

            // This read is outside the lock. If closing begins just after it, the handler may
            // subscribe again, but DisposeAndClose removes the handler only after its wait ends,
            // which comes after this point, so that subscription is undone.
            if (!bTimeTCLose)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            lock (drawLock)
            {
                bFinishedDrawing = true;
                // Wakes DisposeAndClose if it is blocked waiting for this redraw.
                System.Threading.Monitor.PulseAll(drawLock);
            }
        }
        void NextButton_Pressed(object sender, EventArgs e)
        {
            // Next is ignored while the circle centre has not been found.
            if (!mainMenuForm.gpsInformation.CircleCentreFound )
            { 
                return;
            }

        }
        void SaveButton_Pressed(object sender, EventArgs e)
        {
        }
        void BackButton_Pressed(object sender, EventArgs e)
        {
            // The main menu is made visible, active and enabled again before this form is closed
            // and disposed.
            mainMenuForm.Visible = true;
            mainMenuForm.Activate();
            mainMenuForm.Enabled = true;
            DisposeAndClose();
        }
        public override void DisposeAndClose()
        {
            // Set before waiting so the sensor handler sees it and does not subscribe itself again
            // after its current redraw.
            // Blocks until any redraw in progress has finished, so the sensor handler never draws
            // onto the picture box or drawing objects that are disposed below.
            lock (drawLock)
            {
                bTimeTCLose = true;
                // The loop checks the flag again after every wake-up, so it only exits once the
                // handler has actually marked its redraw finished.
                while (!bFinishedDrawing)
                {
                    System.Threading.Monitor.Wait(drawLock);
                }
            }

            // Button events are unhooked before the buttons are disposed further down.
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (SaveButton != null)
            {
                SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);
            }
            // This runs after the wait, so no redraw is in progress when the handler is removed.
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }
            // The picture box and the drawing object are disposed only after the wait, so a redraw
            // never touches them once they are gone.
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (drawImageClass != null)
            {
                drawImageClass.Dispose();
            }
            // Closes and disposes the form itself, which in turn calls Dispose(bool).
            UseFulDisposeMethods.CloseAndDispose(this);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only when disposing is true is the designer's component container released. The base
            // class handles the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            // FirstPointTrenchBottomForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
