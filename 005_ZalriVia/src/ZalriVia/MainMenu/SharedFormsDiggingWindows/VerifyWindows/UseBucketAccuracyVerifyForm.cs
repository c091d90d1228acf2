/*
 * Shows a live excavator view that redraws each time the serial port supervisor raises
 * NewSensorData. The handler detaches itself while it draws and reattaches afterwards unless
 * closing has begun. Two flags guarded by drawLock let DisposeAndClose wait for a pass in progress
 * before it disposes what the handler uses. Back returns to the main menu.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using CalriLio;
using ZalriVia.DrawingClasses;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.MachineClasses.ExcavatorClass;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ClassDefinitionsCE;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows
{
    internal class UseBucketAccuracyVerifyForm : ZalriViaForm
    {
        #region Variables

        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton SaveButton;
        /// <summary>
        /// True while no handler pass is drawing; it starts true so that closing does not wait if
        /// no sensor data ever arrived.
        /// </summary>
        private bool bFinishedDrawing = true;
        /// <summary>
        /// Set once closing starts; each handler pass checks it on entry and again before
        /// reattaching.
        /// </summary>
        private bool bTimeTCLose = false;
        /// <summary>
        /// Guards both flags and serves as the monitor that DisposeAndClose waits on.
        /// </summary>
        private readonly object drawLock = new object();

        /// <summary>
        /// Built at full screen size in RefBucket mode and used by every handler pass, so it is
        /// disposed only after any running pass has finished.
        /// </summary>
        private ZalriVia.DrawingClasses.DrawImageClass drawImageClass;

        private IxraVo.Vector.dVector3[] dCoordinatesList;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        /// <summary>
        /// drawImageClass is created before AddControlsAndCreateObjects because that method ends by
        /// subscribing the handler that uses it.
        /// </summary>
        internal UseBucketAccuracyVerifyForm(MainMenuForm mainMenuFormIncoming, IxraVo.Vector.dVector3[] dCoordinatesListIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.dCoordinatesList = dCoordinatesListIncoming;

            drawImageClass = new DrawImageClass(new Size(this.mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), this.mainMenuForm, enumReferenceMode.RefBucket);

            AddControlsAndCreateObjects();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// The sensor subscription comes last, so events reach this form only after the buttons and
        /// the drawn text are in place.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            // The title uses the unscaled 30f font inside a rectangle at 400,10 with width 230,
            // and that rectangle is scaled to the screen.
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.BackGroundMap_SetBucketPushNext, FontClass.Font_Regular_30f, new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(400, 10, 230, this.mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));

            this.mainMenuForm.gmc.graphBitmapMet.DrawWholebackGroundPictureSeeThrough(PNGImageNamed.Move_Illustration_Position1_640x360(), this.Graphics_ZalriViaForm);

            BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            SaveButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            this.mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
        }

        void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // Once closing has started, the pass returns without clearing bFinishedDrawing, so
            // DisposeAndClose is not made to wait for it.
            lock (drawLock)
            {
                if (bTimeTCLose)
                {
                    return;
                }
                bFinishedDrawing = false;
            }

            if (mainMenuForm != null)
            {
                // Detaching for the duration of the pass keeps further events from reaching this
                // form while it draws.
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
            }


            // When a circle centre has been found, the excavator model is updated and the angle
            // and bucket state written back by ref are discarded. Otherwise the view switches to
            // turn and the picture box gets a fresh screen bitmap.
            if (this.mainMenuForm.gpsInformation.CircleCentreFound == true)
            {
                float LeftViewAngle = 0.0f;
                HeightOfBucket bucketState = HeightOfBucket.BelowTarget;
                drawImageClass.updateExcavator.EquateExcavator(ref LeftViewAngle, ref bucketState, true);
            }
            else
            {
                this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.turn;

                this.PictureBox_ZalriViaForm.Image = this.drawImageClass.ReturnScreenBitmap();

            }
            this.PictureBox_ZalriViaForm.Refresh();

            // Reattaches only while the form is not closing, so the detach in DisposeAndClose
            // leaves no subscription behind.
            if (!bTimeTCLose)
            {
                this.mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
            }
            // Marking the pass finished and pulsing the monitor wakes DisposeAndClose if it is
            // waiting in Monitor.Wait.
            lock (drawLock)
            {
                bFinishedDrawing = true;
                System.Threading.Monitor.PulseAll(drawLock);
            }
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {

        }
    
        /// <summary>
        /// The main menu is shown and re-enabled before this form is torn down.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.mainMenuForm.Visible = true;
            this.mainMenuForm.Activate();
            this.mainMenuForm.Enabled = true;
            this.DisposeAndClose();
        }

        internal override void DisposeAndClose()
        {

            // Waits until the sensor handler finishes its current pass; it clears
            // bFinishedDrawing on entry and sets it again on exit.
            lock (drawLock)
            {
                // Because the flag is set inside the lock, a pass that starts after this point
                // returns at once, and the loop waits out a pass that is already running.
                this.bTimeTCLose = true;
                while (!bFinishedDrawing)
                {
                    System.Threading.Monitor.Wait(drawLock);
                }
            }

            // Detaching and disposing happen only after the wait, so no pass is drawing into the
            // picture box or drawImageClass when they are disposed.
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (NextButton != null) NextButton.Pressed -= new EventHandler(NextButton_Pressed);

            if (SaveButton != null) SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);


            if (mainMenuForm != null)
            {
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
            }
            if (mainMenuForm != null) this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);

            if (BackButton != null) BackButton.Dispose();
            if (NextButton != null) NextButton.Dispose();
            if (SaveButton != null) SaveButton.Dispose();



            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();

            if (drawImageClass != null) drawImageClass.Dispose();
                
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region Designer

        /// <summary>
        /// components is never assigned here, so only the base disposal does any work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a base client size of 638x455 at 96 DPI with DPI autoscaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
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
