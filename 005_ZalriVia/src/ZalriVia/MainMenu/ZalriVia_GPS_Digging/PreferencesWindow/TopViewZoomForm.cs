/*
 * Shows a top-down map view of the machine in a full-window picture box, with Back, zoom-in and
 * zoom-out buttons. The constructor builds a DrawImageClass sized to the screen resolution in
 * bucket reference mode. AddControlsAndCreateObjects then places the buttons, draws the first
 * frame and subscribes to the serial port supervisor's sensor event, and each later event redraws
 * the picture under sensorLock. The zoom buttons only change DistanceTopView, hand it to
 * mainMenuForm.ex and reset the camera vectors, so the new zoom shows on the next sensor redraw.
 * Back opens ThreeDSettingsForm, and DisposeAndClose stops redraws before it unhooks events and
 * disposes the objects.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
using ZalriVia.DrawingClasses;
using ZalriVia.Sensor.SerialPortIO;
using System.ComponentModel;
using CalriLio;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow
{
    class TopViewZoomForm : ZalriViaForm
    {
        /// <summary>
        /// Set to true, under sensorLock, only by DisposeAndClose; after that the sensor handler
        /// returns at once and stops re-subscribing itself.
        /// </summary>
        bool bDoNotReconnect = false;
        /// <summary>
        /// Serializes the sensor handler against the flag change in DisposeAndClose, so closing
        /// cannot begin in the middle of a handler run.
        /// </summary>
        private readonly object sensorLock = new object();
        /// <summary>
        /// False only while the handler is rendering a bitmap; DisposeAndClose waits for it to be
        /// true again before it disposes the picture box and drawImageClass.
        /// </summary>
        bool bFinishedDrawing = true;
        PictureBoxButton BackButton;
        PictureBoxButton ZoomPlussButton;
        PictureBoxButton ZoomMinusButton;
        DrawImageClass drawImageClass;
        private IContainer components;

        /// <summary>
        /// mainMenuForm must be assigned before DrawImageClass is built, because its size comes
        /// from mainMenuForm's screen resolution, and drawImageClass must exist before
        /// AddControlsAndCreateObjects draws the first frame.
        /// </summary>
        internal TopViewZoomForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);
            drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView;
            AddControlsAndCreateObjects();

        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);


            // Zoom-in sits in the bottom-right button slot (1,3) and zoom-out in slot (1,2); both
            // carry only an image, with empty text.
            ZoomPlussButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ZalriVia.Presentation.Components.ImageFileRetriever.ZoomPluss(), "");
            ZoomPlussButton.Pressed += new EventHandler(ZoomPlussButton_Pressed);
            ZoomMinusButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), ZalriVia.Presentation.Components.ImageFileRetriever.ZoomMinus(), "");
            ZoomMinusButton.Pressed += new EventHandler(ZoomMinusButton_Pressed);
            drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView;


            // Camera vectors are reset before the first bitmap is taken, which is the same step
            // the zoom handlers run after changing DistanceTopView.
            drawImageClass.ResetCameraVectors(false);
            PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
            PictureBox_ZalriViaForm.Refresh();

            // Subscribed last, so no sensor event can redraw before the buttons and the first
            // frame exist.
            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

        }

        /// <summary>
        /// Detaches itself while drawing and re-attaches afterward, so the supervisor does not call
        /// this handler again while it is running; events raised in that gap do not reach this
        /// form.
        /// </summary>
        void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            lock (sensorLock)
            {
                if (bDoNotReconnect)
                {
                    return;
                }
                if (mainMenuForm != null) mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
                // Skips rendering if a draw is still marked as in progress.
                if (bFinishedDrawing)
                {
                    bFinishedDrawing = false;
                    PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
                    PictureBox_ZalriViaForm.Refresh();
                    bFinishedDrawing = true;
                }

                // Re-attaches only while the form is not closing, so a closed form stops receiving
                // sensor events.
                if (!bDoNotReconnect)
                {
                    mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                }
            }
        }
        
        /// <summary>
        /// The settings form is shown before this one is closed and disposed.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            ThreeDSettingsForm threeDSettingsForm = new ThreeDSettingsForm(mainMenuForm);
            threeDSettingsForm.Visible = true;
            threeDSettingsForm.Activate();
            DisposeAndClose();
   
        }

        /// <summary>
        /// Order matters: block further redraws, wait for any running draw to finish, detach all
        /// handlers, then dispose the controls and drawImageClass, and finally close the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            lock (sensorLock)
            {
                bDoNotReconnect = true;
            }
            while (!bFinishedDrawing) { }
            if (BackButton!=null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (ZoomPlussButton != null) ZoomPlussButton.Pressed -= new EventHandler(ZoomPlussButton_Pressed);
            if (ZoomMinusButton != null) ZoomMinusButton.Pressed -= new EventHandler(ZoomMinusButton_Pressed);

            if (mainMenuForm != null) mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            if (mainMenuForm != null) mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (ZoomPlussButton != null) ZoomPlussButton.Dispose();
            if (ZoomMinusButton != null) ZoomMinusButton.Dispose();
            if (drawImageClass != null) drawImageClass.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// The form is disabled during the update to block repeated presses. The distance shrinks
        /// by one fScalingFactorTopView step only while it is above 10, so it can end below 10 by
        /// less than one step; at 10 or below, a press changes nothing.
        /// </summary>
        void ZoomPlussButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            if (drawImageClass.gpsGetInfo.camClass.DistanceTopView > 10) drawImageClass.gpsGetInfo.camClass.DistanceTopView = drawImageClass.gpsGetInfo.camClass.DistanceTopView - CameraVariablesClass.fScalingFactorTopView;
            DrawExcavatorIn3d();
            this.Enabled = true;
        }

        /// <summary>
        /// Draws nothing itself; it passes the distance to mainMenuForm.ex under the current
        /// excavator name and resets the camera vectors for the next rendered bitmap.
        /// </summary>
        private void DrawExcavatorIn3d()
        {
            mainMenuForm.ex.WriteDistanceTopView3D(mainMenuForm.ex.GetCurrentExcavatorName, drawImageClass.gpsGetInfo.camClass.DistanceTopView);
            drawImageClass.ResetCameraVectors(false);
        }

        /// <summary>
        /// The mirror of zoom-in: the distance grows by one step only while it is below 200, so it
        /// can pass 200 by less than one step.
        /// </summary>
        void ZoomMinusButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            if (drawImageClass.gpsGetInfo.camClass.DistanceTopView <200) drawImageClass.gpsGetInfo.camClass.DistanceTopView = drawImageClass.gpsGetInfo.camClass.DistanceTopView + CameraVariablesClass.fScalingFactorTopView;
            DrawExcavatorIn3d();
            this.Enabled = true;
        }

        /// <summary>
        /// Disposes the designer components container, then the base form.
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
        /// Designer layout with DPI auto-scaling; the real size and controls are set in
        /// AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // TopViewZoomForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "TopViewZoomForm";
            this.Text = "TopViewZoomForm";
            this.ResumeLayout(false);

        }
    }
}
