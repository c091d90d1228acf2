/*
 * Shows a 3D view of the machine from drawImageClass and lets the operator move the camera. The
 * zoom buttons scale the camera's look-at vector, and releasing the mouse on the picture passes
 * the event to AdjustCamera and redraws. Each NewSensorData event from the serial port supervisor
 * redraws the picture, so the view follows the machine while the camera is being placed. The
 * look-at vector is saved to the current excavator's settings after every zoom and on Back, and
 * Back then opens ThreeDSettingsForm. sensorLock, bDoNotReconnect and bFinishedDrawing are shared
 * between the sensor handler and DisposeAndClose, so closing waits for any frame that is being
 * drawn.
 */
using ZalriVia.DrawingClasses;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using System;
using System.Drawing;
using System.Windows.Forms;
using static TorlaLin.Forms.Sensor.SerialPortSupervisor;

namespace TorlaLin.Forms.Digging
{
    public class CameraPositionForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        /// <summary>
        /// Only DisposeAndClose sets this, and it does so under sensorLock. Once it is true, the
        /// sensor handler returns at once and never re-attaches itself.
        /// </summary>
        private bool bDoNotReconnect;
        /// <summary>
        /// Taken by both the sensor handler body and the write of bDoNotReconnect, so the two
        /// cannot interleave.
        /// </summary>
        private readonly object sensorLock = new object();
        private PictureBoxButton ZoomPlussButton;
        private PictureBoxButton ZoomMinusButton;
        private DrawImageClass drawImageClass;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This is false only while the sensor handler is building and showing a frame. It starts
        /// true.
        /// </summary>
        private bool bFinishedDrawing = true;

        public CameraPositionForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            // mainMenuForm must be assigned first, because it supplies the screen size and is
            // passed to the renderer. The renderer uses the bucket as its reference mode.
            drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, TorlaLin.Enums.enumReferenceMode.RefBucket);
            drawImageClass.typeOfViewEnumZalriViaGPSEnum = ZalriVia.DrawingClasses.DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            ZoomPlussButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ZalriVia.Presentation.Components.ImageFileRetriever.ZoomPluss(), "");
            ZoomPlussButton.Pressed += ZoomPlussButton_Pressed;
            ZoomMinusButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), ZalriVia.Presentation.Components.ImageFileRetriever.ZoomMinus(), "");
            ZoomMinusButton.Pressed += ZoomMinusButton_Pressed;

            drawImageClass.typeOfViewEnumZalriViaGPSEnum = ZalriVia.DrawingClasses.DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD;
            drawImageClass.ResetCameraVectors(false);
            PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();

            PictureBox_ZalriViaForm.Refresh();
            // The first bitmap above is produced before this is set, so only later frames draw the
            // camera-turning arrows.
            drawImageClass.DrawArrowsForTurningCamera = true;
            // Attached last, after the renderer and the first image are ready, so a sensor update
            // never draws into an unset view.
            mainMenuForm.serialPortSupervisor.NewSensorData += this.serialPortSupervisor_NewSensorData;
            // Camera adjustment runs when the mouse button is released, even though the handler's
            // name says click.
            PictureBox_ZalriViaForm.MouseUp += PictureBox_ZalriViaForm_MouseClick;
        }

        private void ZoomPlussButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled for the whole step, so further presses are not handled while
            // the vector is changed and saved.
            this.Enabled = false;
            // Zoom in only shrinks the vector while its length is above 10. At length 50 it is
            // scaled by fScalingFactorDown; at 8 it is left as it is. In both cases it is saved
            // and the camera is reset.
            if (drawImageClass.gpsGetInfo.camClass.vLookAtVector.Length() > 10.0f)
            {
                drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(ZalriVia.DrawingClasses.CameraVariablesClass.fScalingFactorDown);
            }
            DrawExcavatorIn3d();
            this.Enabled = true;
        }

        /// <summary>
        /// Saves the current look-at vector under the current excavator's name, then calls
        /// ResetCameraVectors(false). This method does not set or refresh the PictureBox image.
        /// </summary>
        private void DrawExcavatorIn3d()
        {
            mainMenuForm.ex.WriteLookAtVector(mainMenuForm.ex.GetCurrentExcavatorName, drawImageClass.gpsGetInfo.camClass.vLookAtVector);
            drawImageClass.ResetCameraVectors(false);
        }

        private void ZoomMinusButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // Zoom out only grows the vector while its length is below 200. At 150 it is scaled by
            // fScalingFactorUp; at 250 it is only saved again.
            if (drawImageClass.gpsGetInfo.camClass.vLookAtVector.Length() < 200.0f)
            {
                drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(ZalriVia.DrawingClasses.CameraVariablesClass.fScalingFactorUp);
            }
            DrawExcavatorIn3d();
            this.Enabled = true;
        }

        private void PictureBox_ZalriViaForm_MouseClick(object sender, MouseEventArgs e)
        {
            this.Enabled = false;
            drawImageClass.AdjustCamera(e);

            // The ground is redrawn after the camera moves and before the screen bitmap is
            // fetched.
            drawImageClass.gpsGetInfo.ReDrawGround();
            PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();

            PictureBox_ZalriViaForm.Refresh();
            this.Enabled = true;
        }

        /// <summary>
        /// The handler detaches itself while it runs so updates do not stack up. It re-attaches at
        /// the end unless DisposeAndClose has set bDoNotReconnect; once that is set it does nothing.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {            
            lock (sensorLock)
            {
                if (bDoNotReconnect)
                    return;
                if (mainMenuForm != null)
                    mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData;

                // A frame is drawn only if none is in progress. The flag is cleared for the
                // duration so that DisposeAndClose's wait loop can see the frame.
                if (this.bFinishedDrawing)
                {
                    bFinishedDrawing = false;
                    PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();

                    PictureBox_ZalriViaForm.Refresh();
                    bFinishedDrawing = true;
                }
                if (bDoNotReconnect == false)
                {
                    mainMenuForm.serialPortSupervisor.NewSensorData += this.serialPortSupervisor_NewSensorData;
                }
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The vector is saved and the next form is opened before DisposeAndClose disposes
            // drawImageClass, which holds the camera.
            mainMenuForm.ex.WriteLookAtVector(mainMenuForm.ex.GetCurrentExcavatorName, drawImageClass.gpsGetInfo.camClass.vLookAtVector);
            new ThreeDSettingsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // This is set first, once a handler that is still running has ended, so no handler
            // re-attaches or draws after it. The loop then waits for any frame in progress before
            // drawImageClass is disposed.
            lock (sensorLock)
            {
                bDoNotReconnect = true;
            }
            do
            {

            } while (!(bFinishedDrawing));
            if (BackButton != null)
                BackButton.Pressed -= BackButton_Pressed;
            // This detach runs after bDoNotReconnect is set. A handler that re-attached itself
            // just before that point is therefore removed here.
            if (mainMenuForm != null)
                mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData;
            if (mainMenuForm != null)
                mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData;
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (drawImageClass != null)
                drawImageClass.Dispose();
            // Called last, after the picture box, the Back button and the renderer are released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CameraPositionForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "CameraPositionForm";
            this.Text = "CameraPositionForm";
            this.ResumeLayout(false);
        }
    }
}
