/*
 * Shows the excavator in a 3D view where the user moves the camera by clicking on the picture and
 * zooms with two buttons. The constructor builds a DrawImageClass, then
 * AddControlsAndCreateObjects creates the buttons, renders a first frame and subscribes to sensor
 * data and mouse-up events. Each sensor event redraws the picture box under sensorLock, taking its
 * own handler off the supervisor while it works and putting it back afterwards. The zoom buttons
 * write the changed look-at vector through mainMenuForm.ex, and the Back button saves that vector,
 * opens ThreeDSettingsForm and tears this form down through DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using CalriLio;
using ZalriVia.DrawingClasses;
using ZalriVia.Sensor.SerialPortIO;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow
{
    internal class CameraPositionForm : ZalriViaForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        PictureBoxButton BackButton = null;

        /// <summary>
        /// DisposeAndClose sets this under sensorLock; once it is true, the sensor handler returns
        /// at once and no longer subscribes itself again.
        /// </summary>
        bool bDoNotReconnect = false;
        /// <summary>
        /// Keeps a sensor redraw and the closing flag change in DisposeAndClose from overlapping.
        /// </summary>
        private readonly object sensorLock = new object();

        PictureBoxButton ZoomPlussButton = null;
        PictureBoxButton ZoomMinusButton = null;
        DrawImageClass drawImageClass = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            // CameraPositionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "CameraPositionForm";
            this.Text = "CameraPositionForm";
            this.ResumeLayout(false);
        }

        #endregion





        /// <summary>
        /// False only while the sensor handler is putting a new bitmap into the picture box;
        /// DisposeAndClose waits until it is true again before disposing anything.
        /// </summary>
        bool bFinishedDrawing = true;

        internal CameraPositionForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            // The renderer's bitmap is sized to the full screen resolution, not to the 638 by 455
            // client size set in InitializeComponent.
            this.drawImageClass = new DrawImageClass(new Size(this.mainMenuForm.ComputerScreenResolution.Width, this.mainMenuForm.ComputerScreenResolution.Height), this.mainMenuForm, enumReferenceMode.RefBucket);

            this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            //*********************
            //adds background and color and title
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            //*********************
            //adds the string to tell which machine and bucket we are using
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            //*********************
            //makes back button and adds it to the form
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            ZoomPlussButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ZalriVia.Presentation.Components.ImageFileRetriever.ZoomPluss(), "");
            ZoomPlussButton.Pressed += new EventHandler(ZoomPlussButton_Pressed);
            ZoomMinusButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), ZalriVia.Presentation.Components.ImageFileRetriever.ZoomMinus(), "");
            ZoomMinusButton.Pressed += new EventHandler(ZoomMinusButton_Pressed);

            this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD;
            // The camera is reset before ReturnScreenBitmap is called, so the first frame shown is
            // drawn with the reset camera.
            this.drawImageClass.ResetCameraVectors(false);
            PictureBox_ZalriViaForm.Image = this.drawImageClass.ReturnScreenBitmap();
            PictureBox_ZalriViaForm.Refresh();

            drawImageClass.DrawArrowsForTurningCamera = true;

            // Subscribed after the renderer and first image exist, so sensor-driven redraws start
            // only once there is something to draw.
            this.mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

            // MouseUp, not Click, is wired to this handler, and the MouseEventArgs it receives are
            // passed on to AdjustCamera.
            PictureBox_ZalriViaForm.MouseUp += new MouseEventHandler(PictureBox_ZalriViaForm_MouseClick);
        }

        void ZoomPlussButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled while zooming so that further presses cannot come in during the
            // update.
            this.Enabled = false;

            // Zooming in shrinks the look-at vector by fScalingFactorDown only while its length is
            // above 10. At 10 or below, the press still saves and resets the camera but leaves the
            // vector unchanged.
            if (this.drawImageClass.gpsGetInfo.camClass.vLookAtVector.Length() > 10)
            {
                this.drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(CameraVariablesClass.fScalingFactorDown);
            }

            DrawExcavatorIn3d();
            this.Enabled = true;
        }

        private void DrawExcavatorIn3d()
        {
            // The vector is stored for the current excavator name before
            // ResetCameraVectors(false). No bitmap is taken here, so after a zoom the picture box
            // only changes at the next sensor-driven redraw.
            this.mainMenuForm.ex.WriteLookAtVector(this.mainMenuForm.ex.GetCurrentExcavatorName, this.drawImageClass.gpsGetInfo.camClass.vLookAtVector);

            this.drawImageClass.ResetCameraVectors(false);
        }

        void ZoomMinusButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            // Zooming out grows the vector by fScalingFactorUp only while its length is under 200.
            // The check happens before scaling, so a length of 199 can still be scaled once past
            // 200.
            if (this.drawImageClass.gpsGetInfo.camClass.vLookAtVector.Length() < 200)
            {
                this.drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(CameraVariablesClass.fScalingFactorUp);
            }

            DrawExcavatorIn3d();
            this.Enabled = true;
        }

        void PictureBox_ZalriViaForm_MouseClick(object sender, MouseEventArgs e)
        {
            this.Enabled = false;

            // A click changes the camera, redraws the ground and replaces the image right away,
            // unlike the zoom buttons, and it does not write the look-at vector.
            this.drawImageClass.AdjustCamera(e);
            this.drawImageClass.gpsGetInfo.ReDrawGround();
            PictureBox_ZalriViaForm.Image = this.drawImageClass.ReturnScreenBitmap();
            PictureBox_ZalriViaForm.Refresh();
            this.Enabled = true;
        }



        void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            lock (sensorLock)
            {
                if (this.bDoNotReconnect)
                {
                    return;
                }

                if (this.mainMenuForm != null)
                {
                    // The handler takes itself off the supervisor while drawing, so it is not
                    // called again during the redraw. It subscribes again at the end unless
                    // closing has started.
                    this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                }

                // The flag tells DisposeAndClose that a frame is in progress between these two
                // assignments.
                if (this.bFinishedDrawing)
                {
                    this.bFinishedDrawing = false;
                    PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
                    PictureBox_ZalriViaForm.Refresh();

                    this.bFinishedDrawing = true;
                }

                if (this.bDoNotReconnect == false)
                {
                    this.mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                }
            }
        }


        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Saving here keeps the zoom level for this excavator when the form is left.
            this.mainMenuForm.ex.WriteLookAtVector(this.mainMenuForm.ex.GetCurrentExcavatorName, drawImageClass.gpsGetInfo.camClass.vLookAtVector);

            // The next form is shown and activated before this one is disposed.
            new ThreeDSettingsForm(this.mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            lock (sensorLock)
            {
                // Taking the lock waits for any sensor handler run already inside it to finish.
                // After that, no further run redraws or subscribes again.
                this.bDoNotReconnect = true;
            }

            // Spins until bFinishedDrawing is true, so the picture box and renderer that a redraw
            // uses are not disposed in the middle of a frame.
            do
            {
            }
            while (this.bFinishedDrawing == false);



            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (this.mainMenuForm != null)
            {
                // Removes the sensor handler so no further sensor events reach this form.
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            if (this.mainMenuForm != null)
            {
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            // The renderer is disposed after the picture box that displayed its bitmap.
            if (drawImageClass != null)
            {
                this.drawImageClass.Dispose();
            }

            // The shared helper closes and disposes the form itself as the last step.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
