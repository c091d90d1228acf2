/*
 * Shows a 3D view, rendered by a DrawImageClass, in the form picture box and lets the user change
 * the camera distance with zoom-in and zoom-out buttons. The constructor builds the renderer at
 * the screen resolution in 3D mode. AddControlsAndCreateObjects then creates the buttons, renders
 * a first frame, and subscribes to the serial port supervisor's NewSensorData event, whose handler
 * redraws the picture on each sensor update. The zoom handlers scale the camera's look-at vector
 * within fixed length bounds, store it for the current excavator, and reset the camera. The sensor
 * handler and DisposeAndClose share sensorLock, bDoNotReconnect and bFinishedDrawing, so closing
 * stops redraws before the renderer and controls are disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.DrawingClasses;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.Sensor.SerialPortIO;
using ClassDefinitions;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow
{
    /// <summary> 
    ///   Lets the user zoom the 3D view in and out.
    /// </summary> 
    internal class ThreeDZoomForm : ZalriViaForm
    {
        #region Variables

        private IContainer components;

        #region Booleans

        /// <summary>
        /// Set under sensorLock by DisposeAndClose. Once it is true, the sensor handler returns at
        /// once and does not resubscribe.
        /// </summary>
        private bool bDoNotReconnect;
        /// <summary>
        /// Serialises the sensor handler with the flag write in DisposeAndClose.
        /// </summary>
        private readonly object sensorLock = new object();
        /// <summary>
        /// False only while the sensor handler is rendering a frame. DisposeAndClose loops until it
        /// is true again before releasing anything.
        /// </summary>
        private bool bFinishedDrawing = true;

        #endregion

        #region PictureBoxButtons

        private PictureBoxButton BackButton;
        private PictureBoxButton ZoomPlussButton;
        private PictureBoxButton ZoomMinusButton;

        #endregion

        #region DrawImageClass

        /// <summary>
        /// Renders the screen bitmaps and holds the camera state (gpsGetInfo.camClass) that the
        /// zoom handlers change.
        /// </summary>
        private DrawImageClass drawImageClass;

        #endregion

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        ///   Required method for Designer support - do not modify 
        ///   the contents of this method with the code editor. 
        /// </summary> 
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // ThreeDZoomForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = "ThreeDZoomForm";

            Text = "ThreeDZoomForm";
            ResumeLayout(false);
        }

        #endregion

        #region Constructors & co

        internal ThreeDZoomForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            // The renderer is sized to the full screen resolution taken from mainMenuForm, not to
            // this form's client size, and uses the RefBucket reference mode.
            drawImageClass = new DrawImageClass(
                new Size(mainMenuForm.ComputerScreenResolution.Width,
                         mainMenuForm.ComputerScreenResolution.Height), mainMenuForm,enumReferenceMode.RefBucket);
            drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD;
            AddControlsAndCreateObjects();
        }

        #endregion

        #region Methods

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm,mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            // The two zoom buttons are built the same way and differ only in the last argument to
            // Rectangle_RegularButton_RightBottom, their image, and their handler.
            ZoomPlussButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                                                                                             mainMenuForm.gmc.
                                                                                                 buttonMet.
                                                                                                 Rectangle_RegularButton_RightBottom
                                                                                                 (this, 1, 3),
                                                                                             CalriLio.
                                                                                                 PNGImageNamed.
                                                                                                 ZoomPluss(), "");
            ZoomPlussButton.Pressed += ZoomPlussButton_Pressed;
            ZoomMinusButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                                                                                             mainMenuForm.gmc.
                                                                                                 buttonMet.
                                                                                                 Rectangle_RegularButton_RightBottom
                                                                                                 (this, 1, 2),
                                                                                             CalriLio.
                                                                                                 PNGImageNamed.
                                                                                                 ZoomMinus(), "");
            ZoomMinusButton.Pressed += ZoomMinusButton_Pressed;

            drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD;
            // The camera vectors are reset before the first bitmap is taken, the same order the
            // zoom path follows before the next redraw.
            drawImageClass.ResetCameraVectors(false);
            // Refresh repaints the picture box immediately instead of waiting for the next paint
            // cycle.
            PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
            PictureBox_ZalriViaForm.Refresh();

            //Refresh when new data is available from the Sensor
            mainMenuForm.serialPortSupervisor.NewSensorData +=
                serialPortSupervisor_NewSensorData;
        }

        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            lock (sensorLock)
            {
                // Returning here also skips the resubscribe below, so once closing has begun the
                // handler is never attached again.
                if (bDoNotReconnect)
                {
                    return;
                }
                if (mainMenuForm != null)
                {
                    // The handler detaches itself while it draws, so later raisings of the event
                    // skip it until it resubscribes at the end.
                    mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
                }
                if (bFinishedDrawing)
                {
                    // The flag is cleared around the render so that the wait loop in
                    // DisposeAndClose holds off disposal until the frame is finished.
                    bFinishedDrawing = false;
                    PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
                    PictureBox_ZalriViaForm.Refresh();
                    bFinishedDrawing = true;
                }
                if (!bDoNotReconnect)
                {
                    // Reattaching here lets the next sensor update trigger another redraw.
                    mainMenuForm.serialPortSupervisor.NewSensorData +=
                        serialPortSupervisor_NewSensorData;
                }
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The settings form is shown before this form is disposed, so the user always has a
            // visible window.
            ThreeDSettingsForm FormThreeDSetting = new ThreeDSettingsForm(mainMenuForm);
            FormThreeDSetting.Visible = true;
            FormThreeDSetting.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            lock (sensorLock)
            {
                // Taking sensorLock waits for a handler that is mid-frame to leave the lock. After
                // that, any later call to the handler sees the flag and returns immediately.
                bDoNotReconnect = true;
            }
            //Just wait because of the threading...
            do
            {
            } while (!bFinishedDrawing);

            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (ZoomPlussButton != null)
            {
                ZoomPlussButton.Pressed -= ZoomPlussButton_Pressed;
            }
            if (ZoomMinusButton != null)
            {
                ZoomMinusButton.Pressed -= ZoomMinusButton_Pressed;
            }
            if (mainMenuForm != null)
            {
                // Removing the handler stops the supervisor from holding a reference back to this
                // form.
                mainMenuForm.serialPortSupervisor.NewSensorData -=
                    serialPortSupervisor_NewSensorData;
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -=
                    serialPortSupervisor_NewSensorData;
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (ZoomPlussButton != null)
            {
                ZoomPlussButton.Dispose();
            }
            if (ZoomMinusButton != null)
            {
                ZoomMinusButton.Dispose();
            }
            if (drawImageClass != null)
            {
                // The renderer is disposed only after the handler has been detached and the wait
                // loop has seen bFinishedDrawing set.
                drawImageClass.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void ZoomPlussButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled while the camera vector changes, which blocks repeated presses
            // until the update finishes.
            Enabled = false;
            // Zooming in shrinks the vector only while its length is above 10. A length of 12
            // still shrinks; once the length drops to 10 or below, further presses change nothing.
            if (drawImageClass.gpsGetInfo.camClass.vLookAtVector.Length() > 10)
            {
                drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(
                    CameraVariablesClass.fScalingFactorDown);
            }
            DrawExcavatorIn3d();
            Enabled = true;
        }

        private void DrawExcavatorIn3d()
        {
            // Stores the new look-at vector for the current excavator and resets the camera. This
            // method does not set the picture box image; the next sensor-driven redraw shows the
            // result.
            mainMenuForm.ex.WriteLookAtVector(mainMenuForm.ex.GetCurrentExcavatorName,
                                              drawImageClass.gpsGetInfo.camClass.vLookAtVector);
            drawImageClass.ResetCameraVectors(false);
        }

        private void ZoomMinusButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;

            // Zooming out grows the vector only while its length is below 200, so the camera stops
            // moving away once that length is reached.
            if (drawImageClass.gpsGetInfo.camClass.vLookAtVector.Length() < 200)
            {
                drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(
                    CameraVariablesClass.fScalingFactorUp);
            }
            DrawExcavatorIn3d();
            Enabled = true;
        }

        #endregion
    }
}
