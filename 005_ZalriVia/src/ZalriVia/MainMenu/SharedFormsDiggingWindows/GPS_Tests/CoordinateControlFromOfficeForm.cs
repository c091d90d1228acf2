/*
 * Runs a benchmark coordinate check for the current excavator: it draws the machine on a map or 3D
 * view from live sensor data, and on "store point" compares the real bucket tip with the nearest
 * site benchmark and records the result in the office database. Sensor updates arrive through a
 * one-shot subscription that each handled frame renews, so only one redraw runs at a time, and
 * drawing on the thread pool is marshalled to the UI thread with Invoke. A long press on the align
 * button enters a camera-turning mode that pauses this loop until the close button resumes it.
 * Closing or leaving the form always goes through DisposeAndClose, which stops the loop before
 * releasing buttons and the drawing object.
 */
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests
{
    using ClassDefinitions;
    using ZalriVia;
    using ZalriVia.DatabaseOperationsZalriViaCloud;
    using ZalriVia.DrawingClasses;
    using ZalriVia.GraphicClasses;
    using ZalriVia.GraphicClasses.NewGraphicClasses;
    using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
    using ZalriVia.Sensor.SerialPortIO;
    using CalriLio;
    using IxraVo.Vector;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    internal class CoordinateControlFromOfficeForm : ZalriViaForm
    {
        /// <summary>
        /// Threshold for consecutive insufficient-accuracy frames; OnNewSensorData compares against
        /// the same value 70 before switching to the GPS status view.
        /// </summary>
        private const int insufficientAccuracyLimit = 70;
        /// <summary>
        /// Bucket tip positions kept as dVector3 values.
        /// </summary>
        private List<dVector3> bucketTipResults = new List<dVector3>();
        private BenchmarkClass[] benchMarks;
        /// <summary>
        /// Decides in GoToRightForm which screen is opened when this form is left.
        /// </summary>
        private CalledFromEnum calledFrom;
        private PictureBoxButton CloseButton;
        private PictureBoxButton AlignMapButton;
        private PictureBoxButton BackButton;
        private PictureBoxButton LogButton;
        /// <summary>
        /// Must be true for OnNewSensorData to draw; set once the controls exist.
        /// </summary>
        private bool bDraw;
        private DiggingModes_ZalriViaGPS digModeZalriViaGPS;
        private MenuPictureBoxButton GPSStatusButton;
        /// <summary>
        /// Cleared while a thread-pool frame is drawing, so a second frame arriving meanwhile skips
        /// the draw instead of overlapping it.
        /// </summary>
        private bool bFinishedDrawing = true;
        private DrawImageClass drawImageClass;
        /// <summary>
        /// Counts consecutive frames with insufficient GPS accuracy; any accurate frame resets it
        /// to 0.
        /// </summary>
        private int insufficientAccuracyCounter;
        /// <summary>
        /// When true, OnNewSensorData does not resubscribe to sensor data, which stops the redraw
        /// loop; set in camera-turning mode and on close.
        /// </summary>
        private bool bDoNotLogOnAgain;
        private SiteClass site;
        private PictureBoxButton ZoomPlussButton;
        private PictureBoxButton ZoomMinusButton;
        private bool fromDigWarn;
        /// <summary>
        /// True while the GPS status view is shown in place of the map or 3D view.
        /// </summary>
        private bool gpsStatusMode;
        /// <summary>
        /// View to return to when GPS status mode is left.
        /// </summary>
        private DrawImageClass.TypeOfViewEnumZalriViaGPSEnum previousTypeOfView;
        /// <summary>
        /// Set on the first Paint; sensor subscription and image updates wait for it so that Invoke
        /// has a window handle to run on.
        /// </summary>
        private bool paintCalled;
        private bool previousInsufficient;
        private IContainer components = null;

        /// <summary>
        /// Order matters: the benchmarks must be loaded before AddControlsAndCreateObjects, because
        /// the drawing object is handed the benchmark array there.
        /// </summary>
        internal CoordinateControlFromOfficeForm(MainMenuForm mainMenuFormIncoming, CalledFromEnum calledFrom, SiteClass site, bool fromDigWarn)
        {
            this.fromDigWarn = fromDigWarn;
            this.site = site;
            this.calledFrom = calledFrom;
            base.mainMenuForm = mainMenuFormIncoming;
            // Sets the digging window colour for the current excavator before the controls are
            // created.
            base.mainMenuForm.colorToSHow = base.mainMenuForm.ex.Read_DiggingWindowColor(base.mainMenuForm.ex.GetCurrentExcavatorName);
            this.InitializeComponent();
            this.digModeZalriViaGPS = base.mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(base.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            this.benchMarks = SiteOperations.GetAllBenchmarks(site.ID, true);
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the drawing object at full screen resolution in map view, creates the buttons in
        /// the right-hand bottom column (slots 2 to 5) and hooks their handlers. Zoom and close
        /// start hidden; they are only shown in camera-turning mode. Sensor data is not subscribed
        /// here but on the first Paint.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                base.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                base.mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();
                this.drawImageClass = new DrawImageClass(new Size(base.mainMenuForm.ComputerScreenResolution.Width, base.mainMenuForm.ComputerScreenResolution.Height), base.mainMenuForm, enumReferenceMode.RefBucket);
                this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView;
                this.drawImageClass.gpsGetInfo.SetDrawBenchmark(ref this.benchMarks);
                this.AlignMapButton = base.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, base.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), PNGImageNamed.signpost(), base.mainMenuForm.allTextStrings.GPS_Align);
                this.AlignMapButton.Pressed += new EventHandler(this.AlignMapButton_Pressed);
                // Presses shorter than this limit align the map; longer presses enter
                // camera-turning mode in AlignMapButton_Pressed.
                this.AlignMapButton.TimeLimitDown = 1.0;
                this.CloseButton = base.mainMenuForm.gmc.buttonMet.GetCloseButton(base.mainMenuForm, this);
                this.CloseButton.Pressed += new EventHandler(this.CloseButton_Pressed);
                this.BackButton = base.mainMenuForm.gmc.buttonMet.GetRegularBackButton(base.mainMenuForm, this);
                this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
                this.ZoomPlussButton = base.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, base.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), CalriLio.PNGImageNamed.ZoomPluss(), "");
                this.ZoomPlussButton.Pressed += new EventHandler(this.ZoomPlussButton_Pressed);
                this.ZoomMinusButton = base.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, base.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), CalriLio.PNGImageNamed.ZoomMinus(), "");
                this.ZoomMinusButton.Pressed += new EventHandler(this.ZoomMinusButton_Pressed);
                this.LogButton = base.mainMenuForm.gmc.buttonMet.GetOKButton(base.mainMenuForm, this, base.mainMenuForm.allTextStrings.Digging_StorePoint);
                this.LogButton.Pressed += new EventHandler(this.LogButton_Pressed);
                this.bDraw = true;
                // The Paint handler starts the sensor loop the first time the picture box is
                // painted.
                this.PictureBox_ZalriViaForm.Paint += new PaintEventHandler(this.PictureBox_ZalriViaForm_Paint);
                this.GPSStatusButton = base.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, base.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 5), CalriLio.PNGImageNamed.GPS_128x128(), base.mainMenuForm.allTextStrings.GPS_GPS);
                this.GPSStatusButton.Pressed += new EventHandler(this.GPSStatusButton_Pressed);
                this.CloseButton.Visible = false;
                this.ZoomPlussButton.Visible = false;
                this.ZoomMinusButton.Visible = false;
                // Shows an initial frame at once, before any sensor data has arrived.
                this.PictureBox_ZalriViaForm.Image = this.drawImageClass.ReturnScreenBitmap();
                this.PictureBox_ZalriViaForm.Refresh();
                this.PictureBox_ZalriViaForm.MouseUp += new MouseEventHandler(this.PictureBox_ZalriViaForm_MouseUp);
            }
            catch (OutOfMemoryException exception)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                if (this.GPSStatusButton != null)
                {
                    this.GPSStatusButton.Dispose();
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exception.ToString();
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Stores the check result, then leaves to the caller's screen. The form is disabled first
        /// so repeated taps cannot start a second test while the database work and dialogs run.
        /// </summary>
        private void LogButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.ToDoWhenTestFinished();
            this.GoToRightForm();
            this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.GoToRightForm();
        }

        /// <summary>
        /// Opens the screen that matches calledFrom and closes this form. For a value outside the
        /// two enum cases nothing happens and this form stays open.
        /// </summary>
        private void GoToRightForm()
        {
            switch (this.calledFrom)
            {
                case CalledFromEnum.MainMenuForm:
                    base.mainMenuForm.StartRightDiggingFrom(false);
                    this.DisposeAndClose();
                    break;

                case CalledFromEnum.VerifyGPS:
                    // Returns to the GPS verify screen, passing on fromDigWarn as it was received.
                    new VerifyGPSForm(base.mainMenuForm, this.fromDigWarn) { Visible = true }.Activate();
                    this.DisposeAndClose();
                    break;
            }
        }

        /// <summary>
        /// Leaves camera-turning mode: restores the normal button set, hides zoom and close,
        /// redraws the ground and resubscribes to sensor data so the live redraw loop starts again.
        /// Outside that mode the press does nothing.
        /// </summary>
        private void CloseButton_Pressed(object sender, EventArgs e)
        {
            if (this.drawImageClass.DrawArrowsForTurningCamera)
            {
                // Cleared before resubscribing so OnNewSensorData keeps renewing the subscription
                // after this first frame.
                this.bDoNotLogOnAgain = false;
                this.drawImageClass.DrawArrowsForTurningCamera = false;
                this.drawImageClass.gpsGetInfo.ReDrawGround();
                this.LogButton.Visible = true;
                this.GPSStatusButton.Visible = true;
                this.BackButton.Visible = true;
                this.ZoomMinusButton.Visible = false;
                this.ZoomPlussButton.Visible = false;
                this.CloseButton.Visible = false;
                this.AlignMapButton.Visible = true;
                base.mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
            }
        }

        /// <summary>
        /// Zooms in one step for the current view: 3D shrinks the look-at vector by the down
        /// factor, top and map views lower the top-view distance by a fixed step. The limit of 10
        /// is checked before the step, so with a distance of 12 and a step larger than 2 the result
        /// ends below 10, after which further zooming in stops. Other views change nothing but
        /// still redraw.
        /// </summary>
        private void ZoomPlussButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form while the camera is recomputed and the frame drawn keeps extra
            // taps from queuing more zoom steps.
            this.Enabled = false;
            if (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD)
            {
                if (this.drawImageClass.gpsGetInfo.camClass.vLookAtVector.Length() > 10f)
                {
                    this.drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(CameraVariablesClass.fScalingFactorDown);
                }
            }
            else if (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView)
            {
                if (this.drawImageClass.gpsGetInfo.camClass.DistanceTopView > 10f)
                {
                    this.drawImageClass.gpsGetInfo.camClass.DistanceTopView -= CameraVariablesClass.fScalingFactorTopView;
                }
            }
            else if ((this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView) && (this.drawImageClass.gpsGetInfo.camClass.DistanceTopView > 10f))
            {
                this.drawImageClass.gpsGetInfo.camClass.DistanceTopView -= CameraVariablesClass.fScalingFactorTopView;
            }
            this.drawImageClass.ResetCameraVectors(true);
            this.drawImageClass.gpsGetInfo.ReDrawGround();
            this.DrawToScreen();
            this.Enabled = true;
        }

        /// <summary>
        /// Zooms out one step, mirroring ZoomPlussButton_Pressed with an upper limit of 200 checked
        /// before the step, so the value can exceed 200 by up to one step.
        /// </summary>
        private void ZoomMinusButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            if (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD)
            {
                if (this.drawImageClass.gpsGetInfo.camClass.vLookAtVector.Length() < 200f)
                {
                    this.drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(CameraVariablesClass.fScalingFactorUp);
                }
            }
            else if (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView)
            {
                if (this.drawImageClass.gpsGetInfo.camClass.DistanceTopView < 200f)
                {
                    this.drawImageClass.gpsGetInfo.camClass.DistanceTopView += CameraVariablesClass.fScalingFactorTopView;
                }
            }
            else if ((this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView) && (this.drawImageClass.gpsGetInfo.camClass.DistanceTopView < 200f))
            {
                this.drawImageClass.gpsGetInfo.camClass.DistanceTopView += CameraVariablesClass.fScalingFactorTopView;
            }
            this.drawImageClass.ResetCameraVectors(true);
            this.drawImageClass.gpsGetInfo.ReDrawGround();
            this.DrawToScreen();
            this.Enabled = true;
        }

        /// <summary>
        /// A short press aligns the view with the machine's compass angle; a press held at least
        /// TimeLimitDown enters camera-turning mode. In GPS status view a short press does nothing.
        /// </summary>
        private void AlignMapButton_Pressed(object sender, EventArgs e)
        {
            if (this.AlignMapButton.timeWhenDown.TimeElapsed() < this.AlignMapButton.TimeLimitDown)
            {
                this.drawImageClass.DrawArrowsForTurningCamera = false;
                double fCompassAngle = this.drawImageClass.updateExcavator.AS.fCompassAngle;
                switch (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum)
                {
                    case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.GPSStatus:
                        return;

                    case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD:
                        // In 3D the look-at vector is rotated to the compass angle; top and map
                        // views instead set a rotation angle, so each view type has its own camera
                        // update.
                        this.drawImageClass.gpsGetInfo.camClass.SetLookAtVector3D((float)fCompassAngle);
                        this.drawImageClass.SetCameraVectorsThreeD();
                        this.drawImageClass.gpsGetInfo.ReDrawGround();
                        this.DrawToScreen();
                        return;

                    case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView:
                    case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView:
                        this.drawImageClass.gpsGetInfo.camClass.fTopViewRotation = (float)fCompassAngle;
                        this.drawImageClass.SetCameraVectorsTopView();
                        this.drawImageClass.gpsGetInfo.ReDrawGround();
                        this.DrawToScreen();
                        return;
                }
            }
            else
            {
                // Entering camera-turning mode: the sensor loop is stopped first so live frames
                // cannot overwrite the arrow overlay, then the arrows are drawn and only zoom and
                // close stay usable.
                this.bDoNotLogOnAgain = true;
                base.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
                this.drawImageClass.DrawArrowsForTurningCamera = true;
                this.DrawToScreen();
                this.ZoomMinusButton.Visible = true;
                this.ZoomPlussButton.Visible = true;
                this.CloseButton.Visible = true;
                this.BackButton.Visible = false;
                this.LogButton.Visible = false;
                this.GPSStatusButton.Visible = false;
                this.AlignMapButton.Visible = false;
                this.DrawToScreen();
            }
        }

        /// <summary>
        /// In camera-turning mode a click adjusts the camera from the click position and redraws at
        /// once. Otherwise a click toggles between map view and 3D; any view other than map view,
        /// including top view and GPS status, goes to map view. The new view is not drawn here but
        /// with the next sensor frame.
        /// </summary>
        private void PictureBox_ZalriViaForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.drawImageClass.DrawArrowsForTurningCamera)
            {
                this.Enabled = false;
                this.drawImageClass.AdjustCamera(e);
                this.drawImageClass.gpsGetInfo.ReDrawGround();
                this.DrawToScreen();
                this.Enabled = true;
            }
            else
            {
                if (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView)
                {
                    this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD;
                }
                else
                {
                    this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView;
                }
                this.drawImageClass.ResetCameraVectors(false);
            }
        }

        private void GPSStatusButton_Pressed(object sender, EventArgs e)
        {
            this.toDoWhenStatusButtonPressed();
        }

        /// <summary>
        /// Toggles GPS status mode. Leaving restores the view saved on entry; both changes run
        /// through Invoke so they are applied on the UI thread even when called from the
        /// thread-pool sensor handler.
        /// </summary>
        private void toDoWhenStatusButtonPressed()
        {
            if (this.gpsStatusMode)
            {
                ThreadStart method = delegate {
                    this.gpsStatusMode = false;
                    this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = this.previousTypeOfView;
                };
                base.Invoke(method);
            }
            else
            {
                this.ToDoIfSetToGPSStatusMode();
            }
        }

        private void ToDoIfSetToGPSStatusMode()
        {
            this.previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
            this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.GPSStatus;
            base.Invoke(new ThreadStart(delegate {
                this.GPSStatusButton.Visible = true;
                this.gpsStatusMode = true;
            }));
        }

        /// <summary>
        /// Subscribes to sensor data on the first Paint only; later paints change nothing, so the
        /// handler is never added twice from here.
        /// </summary>
        private void PictureBox_ZalriViaForm_Paint(object sender, PaintEventArgs e)
        {
            if (!this.paintCalled)
            {
                this.paintCalled = true;
                base.mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
            }
        }

        /// <summary>
        /// One-shot handler: it unsubscribes itself, marks the main form's sensor actions as
        /// unfinished and hands the work to the thread pool. OnNewSensorData resubscribes when
        /// done, so at most one frame is in progress and frames arriving meanwhile are not queued.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            if (base.mainMenuForm != null)
            {
                base.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
            }
            base.mainMenuForm.bNewSensorData_ActionsFinished = false;
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.OnNewSensorData));
        }

        /// <summary>
        /// Runs on a thread-pool thread. Draws one frame, updates the insufficient-accuracy
        /// counter, reports completion to the main form and resubscribes unless the loop has been
        /// stopped. An ObjectDisposedException, as when the form closes during a frame, ends the
        /// loop quietly because the resubscription is skipped.
        /// </summary>
        private void OnNewSensorData(object obj)
        {
            try
            {
                if ((this.bDraw && this.bFinishedDrawing))
                {
                    this.bFinishedDrawing = false;
                    this.DrawToScreen();
                    base.mainMenuForm.bWrite = false;
                    // Trace: the counter rises from 0 by one per inaccurate frame until it reaches
                    // 71; the next inaccurate frame triggers the action and holds the counter at
                    // 71 (0x47), so every further inaccurate frame triggers again until an
                    // accurate frame resets it to 0.
                    if (base.mainMenuForm.gpsInformation.InsufficientAccuracy && (this.insufficientAccuracyCounter > 70))
                    {
                        this.insufficientAccuracyCounter = 0x47;
                        this.ToDoWhenInsufficientAccuracy();
                    }
                    else if (base.mainMenuForm.gpsInformation.InsufficientAccuracy)
                    {
                        this.insufficientAccuracyCounter++;
                    }
                    else
                    {
                        this.insufficientAccuracyCounter = 0;
                    }
                }
                // Set even when drawing was skipped, so the main form sees this frame as handled.
                base.mainMenuForm.bNewSensorData_ActionsFinished = true;
                // Resubscribing here, after the work, is what keeps the one-shot loop running;
                // camera-turning mode and DisposeAndClose stop it by setting bDoNotLogOnAgain.
                if (!this.bDoNotLogOnAgain)
                {
                    Thread.Sleep(0);
                    base.mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
                }
                // Reset outside the drawing branch so a skipped frame still leaves drawing
                // allowed.
                this.bFinishedDrawing = true;
            }
            catch (ObjectDisposedException exception)
            {
                exception.ToString();
            }
        }

        /// <summary>
        /// Acts once: the first time accuracy stays low it switches to GPS status view and marks
        /// the status button as pressed, or, if status mode is already on, makes sure the button is
        /// visible and enabled. Called from the thread pool, so the button changes go through
        /// Invoke.
        /// </summary>
        private void ToDoWhenInsufficientAccuracy()
        {
            if (!this.previousInsufficient)
            {
                this.previousInsufficient = true;
                if (!this.gpsStatusMode)
                {
                    this.toDoWhenStatusButtonPressed();
                    this.GPSStatusButton.bButtonPressed = true;
                }
                else
                {
                    ThreadStart method = delegate {
                        if (!this.GPSStatusButton.Visible)
                        {
                            this.GPSStatusButton.Visible = true;
                            this.GPSStatusButton.Enabled = true;
                        }
                    };
                    base.Invoke(method);
                }
            }
        }

        /// <summary>
        /// Renders the current scene and shows it. Argument and invalid-operation errors are
        /// swallowed, so a frame that cannot be shown, for example before the window handle exists,
        /// is dropped instead of ending the sensor loop.
        /// </summary>
        internal void DrawToScreen()
        {
            try
            {
                this.UpdateImage(this.drawImageClass.ReturnScreenBitmap());
                Thread.Sleep(0);
            }
            catch (ArgumentException exception)
            {
                exception.ToString();
            }
            catch (InvalidOperationException exception2)
            {
                exception2.ToString();
            }
        }

        /// <summary>
        /// Replaces the picture box image on the UI thread. Before the first Paint nothing is
        /// shown, and an ObjectDisposedException during closing is swallowed.
        /// </summary>
        private void UpdateImage(Bitmap bitmap)
        {
            if (this.paintCalled)
            {
                try
                {
                    ThreadStart method = delegate {
                        this.PictureBox_ZalriViaForm.Image = bitmap;
                        this.PictureBox_ZalriViaForm.Refresh();
                    };
                    base.Invoke(method);
                }
                catch (ObjectDisposedException exception)
                {
                    exception.ToString();
                }
            }
        }

        /// <summary>
        /// Stops the sensor loop before anything is released: bDoNotLogOnAgain keeps a frame
        /// already running from resubscribing, and the handler is removed from the main form's
        /// event. Then each button's handler is unhooked and the button disposed, the drawing
        /// object disposed and the form closed.
        /// </summary>
        internal override void DisposeAndClose()
        {
            this.bDoNotLogOnAgain = true;
            if (base.mainMenuForm != null)
            {
                base.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
            }
            if (base.mainMenuForm != null)
            {
                base.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
            }
            if (this.GPSStatusButton != null)
            {
                this.GPSStatusButton.Pressed -= new EventHandler(this.GPSStatusButton_Pressed);
            }
            if (this.GPSStatusButton != null)
            {
                this.GPSStatusButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.ZoomMinusButton != null)
            {
                this.ZoomMinusButton.Pressed -= new EventHandler(this.ZoomMinusButton_Pressed);
            }
            if (this.ZoomMinusButton != null)
            {
                this.ZoomMinusButton.Dispose();
            }
            if (this.ZoomPlussButton != null)
            {
                this.ZoomPlussButton.Pressed -= new EventHandler(this.ZoomPlussButton_Pressed);
            }
            if (this.ZoomPlussButton != null)
            {
                this.ZoomPlussButton.Dispose();
            }
            if (this.LogButton != null)
            {
                this.LogButton.Pressed -= new EventHandler(this.LogButton_Pressed);
            }
            if (this.LogButton != null)
            {
                this.LogButton.Dispose();
            }
            if (this.CloseButton != null)
            {
                this.CloseButton.Pressed -= new EventHandler(this.CloseButton_Pressed);
            }
            if (this.CloseButton != null)
            {
                this.CloseButton.Dispose();
            }
            if (this.drawImageClass != null)
            {
                this.drawImageClass.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Runs only when an internet connection exists and office use is allowed. The benchmark
        /// reminder time is written once the connection is attempted, whether or not it opened; a
        /// failed open marks the office connection as failed and returns without a test.
        /// </summary>
        private void ToDoWhenTestFinished()
        {
            if (UsefulBoolMethods.IsInternetConnectedAndZalriViaOfficeUsable(base.mainMenuForm.HasZalriViaOfficeServerConnectionFailed, base.mainMenuForm.UserHasSelectedNotToConnectToZalriViaOffice))
            {
                using (SqlConnection connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                {
                    base.mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(connection);
                    base.mainMenuForm.ex.WriteLastTimeBenchmarkReminded(base.mainMenuForm.ex.GetCurrentExcavatorName, DateTime.Now);
                    if (base.mainMenuForm.HasZalriViaOfficeServerConnectionFailed)
                    {
                        return;
                    }
                    // Picks the benchmark with the smallest DistanceFromXY to the bucket tip. With
                    // no benchmarks the loop never runs and a new, empty BenchmarkClass is used
                    // for the test.
                    dVector3 actualBucketCoordinate = this.drawImageClass.updateExcavator.GetRealBucketCoordinate();
                    BenchmarkClass closestBenchmark = new BenchmarkClass();
                    double dist = double.MaxValue;
                    for (int i = 0; i < this.benchMarks.Length; i++)
                    {
                        if (dVector3.DistanceFromXY(actualBucketCoordinate, this.benchMarks[i].Northing, this.benchMarks[i].Easting, this.benchMarks[i].Height) < dist)
                        {
                            dist = dVector3.DistanceFromXY(actualBucketCoordinate, this.benchMarks[i].Northing, this.benchMarks[i].Easting, this.benchMarks[i].Height);
                            closestBenchmark = this.benchMarks[i];
                        }
                    }
                    BenchmarkTestClass benchmarkTest = new BenchmarkTestClass();
                    benchmarkTest.PositionSystemID = base.mainMenuForm.ex.ReadNavigationSystemIDOnDPOffice(base.mainMenuForm.ex.GetCurrentExcavatorName);
                    benchmarkTest.Benchmark = closestBenchmark;
                    benchmarkTest.BenchMarkID = closestBenchmark.ID;
                    benchmarkTest.BenchMarkAccuracy = DocumentationOperations.GetBenchmarkAccuracyFromMachineIDNameAndSiteID(base.mainMenuForm.ex.GetCurrentExcavatorName, base.mainMenuForm.SiteFromDPOffice, base.mainMenuForm.ex.ReadNavigationSystemIDOnDPOffice(base.mainMenuForm.ex.GetCurrentExcavatorName), base.mainMenuForm.allTextStrings.StandardMachineControl, connection);
                    benchmarkTest.MachineControlBucketName = base.mainMenuForm.ex.ReadCurrentBucket();
                    benchmarkTest.MachineControlMachineName = base.mainMenuForm.ex.GetCurrentExcavatorName;
                    // Horizontal offset is that smallest distance; the vertical offset is the
                    // absolute height difference, e.g. bucket Z 12.34 against benchmark height
                    // 12.30 gives 0.04.
                    benchmarkTest.OffsetHorisontalInMeters = dVector3.DistanceFromXY(actualBucketCoordinate, closestBenchmark.Northing, closestBenchmark.Easting, closestBenchmark.Height);
                    benchmarkTest.OffsetVerticalInMeters = Math.Abs(actualBucketCoordinate.Z - closestBenchmark.Height);
                    benchmarkTest.UserID = base.mainMenuForm.UserClass.ID;
                    // The test is inserted before SetAccuaryResult runs, then the result chosen
                    // there decides which message is shown.
                    SiteOperations.InsertBenchMarkAccuracyTest(benchmarkTest, connection);
                    benchmarkTest.SetAccuaryResult();
                    switch (benchmarkTest.AccuracyResult)
                    {
                        case BenchmarkTestClass.AccuracyResultEnum.BenchmarkAccuracyOK:
                        {
                            // Only an approved check marks the current bucket and machine as
                            // coordinate-controlled; failed and questionable results show a
                            // message only.
                            base.mainMenuForm.ex.StoreCoordinateControlledBucket(base.mainMenuForm.ex.ReadCurrentBucket(), true);
                            base.mainMenuForm.ex.StoreCoordinateControlledMachine(base.mainMenuForm.ex.GetCurrentExcavatorName, true);
                            MessageBoxDP tdp = new MessageBoxDP(base.mainMenuForm, base.mainMenuForm.allTextStrings.Project_CoordinateCheckApproved, MessageBoxDP.Buttons.OK, ColorDP.ZalriViaWhite);
                            tdp.ShowDialog();
                            break;
                        }
                        case BenchmarkTestClass.AccuracyResultEnum.BenchmarkAccuracyNotOk:
                        {
                            MessageBoxDP tdp2 = new MessageBoxDP(base.mainMenuForm, base.mainMenuForm.allTextStrings.Project_CoordinateCheckFailed, MessageBoxDP.Buttons.OK, ColorDP.BelowGroundColor);
                            tdp2.ShowDialog();
                            break;
                        }
                        case BenchmarkTestClass.AccuracyResultEnum.BenchmarkAccuracyQuestionable:
                        {
                            MessageBoxDP tdp3 = new MessageBoxDP(base.mainMenuForm, base.mainMenuForm.allTextStrings.Project_CoordinateCheckQuestionable, MessageBoxDP.Buttons.OK, ColorDP.ExcavatorColor);
                            tdp3.ShowDialog();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Releases the container components, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI-based scaling, scrolling, the initial client size and the form name; the
        /// visible controls are created in AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new Size(0x27e, 0x1c7);
            base.Name = "CoordinateControlFromOfficeForm";
            this.Text = "CoordinateControlFromOfficeForm";
            this.ResumeLayout(false);
        }

        [Obfuscation(ApplyToMembers=true, Feature="renaming")]
        internal enum CalledFromEnum
        {
            MainMenuForm = 1,
            VerifyGPS = 2
        }
    }
}
