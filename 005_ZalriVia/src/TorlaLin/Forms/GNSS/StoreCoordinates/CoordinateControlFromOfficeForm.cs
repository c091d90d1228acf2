/*
 * Runs a benchmark coordinate check for the current machine. It shows the site's benchmarks on a
 * live map and redraws it on each sensor update. When the operator stores a point, it compares the
 * bucket position with the nearest benchmark and records the result in the office database. Sensor
 * updates are handled one at a time: the handler unsubscribes itself, draws on a thread-pool
 * thread, and resubscribes when done, unless camera-turning mode or closing has set
 * bDoNotLogOnAgain. A long press on the align button enters camera-turning mode, with zoom and
 * close buttons, and the close button leaves it and restarts updates. Frames reach the picture box
 * through Invoke on the UI thread, and only after the first paint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.DrawingClasses;
using ZalriVia.Business.Entities;
using ZalriVia.Business.Kinematics;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System.Threading;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Enums;
using TorlaLin.Forms.Verification;
using TorlaLin.Forms.Verification.GPSCoordinateCheck;
using TorlaLin.Forms.GNSS;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.Presentation.Components;
using TorlaLin.Forms.Sensor;
using ZalriVia;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using DocumentationOperations = ZalriVia.DatabaseOperationsZalriViaCloud.DocumentationOperations;
using RemoteDatabaseStrings = ZalriVia.DatabaseOperationsZalriViaCloud.RemoteDatabaseStrings;
using SiteClass = ClassDefinitions.SiteClass;
using BenchmarkClass = ClassDefinitions.BenchmarkClass;
using BenchmarkTestClass = ClassDefinitions.BenchmarkTestClass;

namespace TorlaLin.Forms.GNSS.StoreCoordinates
{
    /// <summary>
    /// Derives from ZalriViaForm, which supplies mainMenuForm, PictureBox_ZalriViaForm and the
    /// AddControlsAndCreateObjects and DisposeAndClose pair overridden here.
    /// </summary>
    public class CoordinateControlFromOfficeForm : ZalriViaForm
    {
        /// <summary>
        /// Benchmarks of the site given to the constructor. They are passed by reference to the
        /// drawing code and searched for the one nearest the bucket when a point is stored.
        /// </summary>
        private BenchmarkClass[] Benchmarks;
        /// <summary>
        /// Decides which form GoToRightForm opens when this one is left.
        /// </summary>
        private CalledFromEnum calledFrom;
        private List<dVector3> bucketTipResults = new List<dVector3>();
        private PictureBoxButton CloseButton;
        private PictureBoxButton AlignMapButton;
        private PictureBoxButton BackButton;
        private PictureBoxButton LogButton;
        /// <summary>
        /// Gate checked by OnNewSensorData before drawing; it is set true once the controls exist.
        /// </summary>
        private bool bDraw;
        private DiggingModes_ZalriViaGPS digModeZalriViaGPS;
        private MenuPictureBoxButton GPSStatusButton;
        private DrawImageClass drawImageClass;
        /// <summary>
        /// Number of consecutive low-accuracy sensor updates tolerated before the GPS status view
        /// is forced; OnNewSensorData shows the counting.
        /// </summary>
        private const int insufficientAccuracyLimit = 70;
        private int insufficientAccuracyCounter = 0;
        /// <summary>
        /// False while a thread-pool draw is running, so an overlapping update skips drawing
        /// instead of drawing twice.
        /// </summary>
        private bool bFinishedDrawing = true;
        /// <summary>
        /// When true, OnNewSensorData does not resubscribe to sensor updates. It is set in
        /// camera-turning mode and on close, and cleared when camera-turning mode ends.
        /// </summary>
        private bool bDoNotLogOnAgain = false;
        private SiteClass site;
        private PictureBoxButton ZoomPlussButton;
        private PictureBoxButton ZoomMinusButton;
        private bool fromDigWarn;
        /// <summary>
        /// True while the GPS status view is shown in place of the chosen view.
        /// </summary>
        private bool gpsStatusMode = false;
        /// <summary>
        /// View to restore when the GPS status view is turned off again.
        /// </summary>
        private DrawImageClass.TypeOfViewEnumZalriViaGPSEnum previousTypeOfView;

        /// <summary>
        /// Set by the first Paint. Until then there is no sensor subscription and UpdateImage does
        /// nothing.
        /// </summary>
        private bool paintCalled = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Caller of this form. GoToRightForm returns to the digging form for MainMenuForm and
        /// opens a new VerifyGPSForm for VerifyGPS.
        /// </summary>
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum CalledFromEnum
        {
            MainMenuForm = 1,
            VerifyGPS = 2
        }

        /// <summary>
        /// Stores the caller, site and warning flag, and reads the machine's digging window colour.
        /// It loads the site's benchmarks before AddControlsAndCreateObjects, which hands them to
        /// the drawing code.
        /// </summary>
        public CoordinateControlFromOfficeForm(MainMenu.MainMenuForm mainMenuFormIncoming, CalledFromEnum calledFrom, SiteClass site, bool fromDigWarn)
        {
            this.fromDigWarn = fromDigWarn;
            this.site = site;
            this.calledFrom = calledFrom;
            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.colorToSHow = mainMenuForm.ex.Read_DiggingWindowColor(mainMenuForm.ex.GetCurrentExcavatorName);
            // Required for Windows Form Designer support
            InitializeComponent();

            digModeZalriViaGPS = mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);

            Benchmarks = SiteOperations.GetAllBenchmarks(site.ID, true);

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // Called before the DrawImageClass is created, so the first bitmap is drawn after
                // this update.
                mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();

                // The drawing surface matches the full screen resolution and uses the bucket as
                // reference. The view starts as MapView.
                drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);
                drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView;
                drawImageClass.gpsGetInfo.SetDrawBenchmark(ref Benchmarks);

                // The align, zoom plus, zoom minus and GPS buttons are stacked in the right-bottom
                // column at slots 4, 3, 2 and 5.
                AlignMapButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), ImageFileRetriever.signpost(), mainMenuForm.allTextStrings.GPS_Align);
                AlignMapButton.Pressed += new EventHandler(AlignMapButton_Pressed);
                // Presses held at least this long, as measured by timeWhenDown, switch to
                // camera-turning mode instead of aligning the map.
                AlignMapButton.TimeLimitDown = 1;

                CloseButton = mainMenuForm.gmc.buttonMet.GetCloseButton(mainMenuForm, this);
                CloseButton.Pressed += new EventHandler(CloseButton_Pressed);

                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += new EventHandler(BackButton_Pressed);

                ZoomPlussButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ImageFileRetriever.ZoomPluss(), "");
                ZoomPlussButton.Pressed += new EventHandler(ZoomPlussButton_Pressed);

                ZoomMinusButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), ImageFileRetriever.ZoomMinus(), "");
                ZoomMinusButton.Pressed += new EventHandler(ZoomMinusButton_Pressed);

                LogButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Digging_StorePoint);
                LogButton.Pressed += new EventHandler(LogButton_Pressed);

                bDraw = true;
                // Sensor updates are subscribed in the first Paint, not here, so no frame is
                // pushed before the form is shown.
                PictureBox_ZalriViaForm.Paint += new PaintEventHandler(PictureBox_ZalriViaForm_Paint);

                GPSStatusButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 5), ImageFileRetriever.GPS_128x128(), mainMenuForm.allTextStrings.GPS_GPS);
                GPSStatusButton.Pressed += new EventHandler(GPSStatusButton_Pressed);

                // The close and zoom buttons belong to camera-turning mode and stay hidden until a
                // long press on the align button.
                CloseButton.Visible = false;
                ZoomPlussButton.Visible = false;
                ZoomMinusButton.Visible = false;

                // Shows an initial frame so the map is visible before the first sensor update
                // arrives.
                PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
                PictureBox_ZalriViaForm.Refresh();

                PictureBox_ZalriViaForm.MouseUp += new MouseEventHandler(PictureBox_ZalriViaForm_MouseUp);
            }
            catch (OutOfMemoryException outOfMemoryException)
            {
                // On out-of-memory the GPS button is disposed, the garbage collector is run and
                // pending finalizers are awaited. The whole setup is then retried by calling this
                // method again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                if (GPSStatusButton != null)
                {
                    GPSStatusButton.Dispose();
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                outOfMemoryException.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Stores the point. The form is disabled against repeat presses, then the benchmark test
        /// runs and may show a modal result box. Finally the caller's form is opened and this one
        /// is closed.
        /// </summary>
        private void LogButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            ToDoWhenTestFinished();
            GoToRightForm();
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            GoToRightForm();
        }

        /// <summary>
        /// Opens the form matching calledFrom and then closes this one. An unlisted value does
        /// nothing.
        /// </summary>
        private void GoToRightForm()
        {
            switch (calledFrom)
            {
                case CalledFromEnum.MainMenuForm:
                    mainMenuForm.StartRightDiggingFrom(false);
                    DisposeAndClose();

                    break;
                case CalledFromEnum.VerifyGPS:
                    VerifyGPSForm midasControlForm = new VerifyGPSForm(mainMenuForm, fromDigWarn);
                    midasControlForm.Visible = true;
                    midasControlForm.Activate();
                    DisposeAndClose();

                    break;
            }
        }

        /// <summary>
        /// Leaves camera-turning mode: it clears the block on resubscribing, hides the arrows,
        /// restores the main buttons and resubscribes to sensor updates so live drawing resumes.
        /// Outside that mode the press does nothing.
        /// </summary>
        private void CloseButton_Pressed(object sender, EventArgs e)
        {
            if (drawImageClass.DrawArrowsForTurningCamera)
            {
                bDoNotLogOnAgain = false;

                drawImageClass.DrawArrowsForTurningCamera = false;

                drawImageClass.gpsGetInfo.ReDrawGround();

                LogButton.Visible = true;
                GPSStatusButton.Visible = true;
                BackButton.Visible = true;

                ZoomMinusButton.Visible = false;
                ZoomPlussButton.Visible = false;
                CloseButton.Visible = false;

                AlignMapButton.Visible = true;

                mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
        }

        /// <summary>
        /// Zooms in one step for the current view. In ThreeD the look-at vector is scaled down, and
        /// in TopView or MapView the top-view distance is reduced. A step is taken only while the
        /// length or distance is above 10, so the last step can end below 10. GPSStatus changes
        /// nothing but is still redrawn.
        /// </summary>
        private void ZoomPlussButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD)
            {
                if (drawImageClass.gpsGetInfo.camClass.vLookAtVector.Length() > 10)
                {
                    drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(CameraVariablesClass.fScalingFactorDown);
                }
            }
            else if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView)
            {
                if (drawImageClass.gpsGetInfo.camClass.DistanceTopView > 10)
                {
                    drawImageClass.gpsGetInfo.camClass.DistanceTopView = drawImageClass.gpsGetInfo.camClass.DistanceTopView - CameraVariablesClass.fScalingFactorTopView;
                }
            }
            else if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView)
            {
                if (drawImageClass.gpsGetInfo.camClass.DistanceTopView > 10)
                {
                    drawImageClass.gpsGetInfo.camClass.DistanceTopView = drawImageClass.gpsGetInfo.camClass.DistanceTopView - CameraVariablesClass.fScalingFactorTopView;
                }
            }

            // The camera vectors are rebuilt from the changed distance before the ground is
            // redrawn. The frame is pushed at once because these buttons are visible only in
            // camera-turning mode, where sensor-driven drawing is paused.
            drawImageClass.ResetCameraVectors(true);
            drawImageClass.gpsGetInfo.ReDrawGround();

            DrawToScreen();
            this.Enabled = true;
        }

        /// <summary>
        /// Mirror of zoom in: it scales the look-at vector up or adds to the top-view distance, and
        /// only while these are below 200, so the last step can pass 200.
        /// </summary>
        private void ZoomMinusButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD)
            {
                if (drawImageClass.gpsGetInfo.camClass.vLookAtVector.Length() < 200)
                {
                    drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(CameraVariablesClass.fScalingFactorUp);
                }
            }
            else if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView)
            {
                if (drawImageClass.gpsGetInfo.camClass.DistanceTopView < 200)
                {
                    drawImageClass.gpsGetInfo.camClass.DistanceTopView = drawImageClass.gpsGetInfo.camClass.DistanceTopView + CameraVariablesClass.fScalingFactorTopView;
                }
            }
            else if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView)
            {
                if (drawImageClass.gpsGetInfo.camClass.DistanceTopView < 200)
                {
                    drawImageClass.gpsGetInfo.camClass.DistanceTopView = drawImageClass.gpsGetInfo.camClass.DistanceTopView + CameraVariablesClass.fScalingFactorTopView;
                }
            }

            drawImageClass.ResetCameraVectors(true);
            drawImageClass.gpsGetInfo.ReDrawGround();

            DrawToScreen();
            this.Enabled = true;
        }

        /// <summary>
        /// A short press, held less than TimeLimitDown, turns the camera to the excavator's compass
        /// angle for the current view and redraws. In GPSStatus view it returns without drawing. A
        /// longer press enters camera-turning mode.
        /// </summary>
        private void AlignMapButton_Pressed(object sender, EventArgs e)
        {
            if (AlignMapButton.timeWhenDown.TimeElapsed() < AlignMapButton.TimeLimitDown)
            {
                drawImageClass.DrawArrowsForTurningCamera = false;
                double fCompassAngle = drawImageClass.updateExcavator.AS.fCompassAngle;

                switch (drawImageClass.typeOfViewEnumZalriViaGPSEnum)
                {
                    case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView:
                        drawImageClass.gpsGetInfo.camClass.fTopViewRotation = (float)fCompassAngle;
                        drawImageClass.SetCameraVectorsTopView();
                        break;

                    case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD:

                        drawImageClass.gpsGetInfo.camClass.SetLookAtVector3D((float)fCompassAngle);
                        drawImageClass.SetCameraVectorsThreeD();
                        break;

                    case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView:

                        drawImageClass.gpsGetInfo.camClass.fTopViewRotation = (float)fCompassAngle;
                        drawImageClass.SetCameraVectorsTopView();
                        break;

                    default:
                        return;
                }
                drawImageClass.gpsGetInfo.ReDrawGround();

                DrawToScreen();
            }
            else
            {
                // Camera-turning mode: sensor updates are removed, and an OnNewSensorData already
                // running will not resubscribe, so the camera stays where the operator puts it.
                // Only the zoom and close buttons remain visible.
                bDoNotLogOnAgain = true;

                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

                drawImageClass.DrawArrowsForTurningCamera = true;
                DrawToScreen();

                ZoomMinusButton.Visible = true;
                ZoomPlussButton.Visible = true;
                CloseButton.Visible = true;


                BackButton.Visible = false;
                LogButton.Visible = false;
                GPSStatusButton.Visible = false;

                AlignMapButton.Visible = false;
                DrawToScreen();
            }
        }

        /// <summary>
        /// In camera-turning mode a click adjusts the camera from the mouse position and redraws at
        /// once. Otherwise a click toggles between MapView and ThreeD, and TopView or GPSStatus
        /// goes to MapView. The new view appears with the next sensor update, since nothing is
        /// drawn here.
        /// </summary>
        private void PictureBox_ZalriViaForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (drawImageClass.DrawArrowsForTurningCamera)
            {
                this.Enabled = false;
                drawImageClass.AdjustCamera(e);
                drawImageClass.gpsGetInfo.ReDrawGround();
                DrawToScreen();
                this.Enabled = true;
            }
            else
            {
                if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView)
                {
                    drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD;
                }
                else
                {
                    drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView;
                }

                drawImageClass.ResetCameraVectors(false);
            }
        }

        private void GPSStatusButton_Pressed(object sender, EventArgs e)
        {
            toDoWhenStatusButtonPressed();
        }

        /// <summary>
        /// Toggles the GPS status view. Turning it off restores the view saved when it was turned
        /// on.
        /// </summary>
        private void toDoWhenStatusButtonPressed()
        {
            if (gpsStatusMode)
            {
                this.Invoke(new ThreadStart(delegate
                {
                    gpsStatusMode = false;
                    drawImageClass.typeOfViewEnumZalriViaGPSEnum = previousTypeOfView;
                }));
            }
            else
            {
                ToDoIfSetToGPSStatusMode();
            }
        }

        /// <summary>
        /// The view is saved and switched on the calling thread. Only the button visibility and the
        /// flag change on the UI thread.
        /// </summary>
        private void ToDoIfSetToGPSStatusMode()
        {
            previousTypeOfView = drawImageClass.typeOfViewEnumZalriViaGPSEnum;
            drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.GPSStatus;

            this.Invoke(new ThreadStart(delegate
            {
                GPSStatusButton.Visible = true;
                gpsStatusMode = true;
            }));
        }

        /// <summary>
        /// The first paint starts the sensor-driven redraw cycle, and later paints do nothing here.
        /// </summary>
        private void PictureBox_ZalriViaForm_Paint(object sender, PaintEventArgs e)
        {
            if (!paintCalled)
            {
                paintCalled = true;
                mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
        }

        /// <summary>
        /// Unsubscribes itself before queuing work, so at most one update is processed until
        /// OnNewSensorData resubscribes. Meanwhile bNewSensorData_ActionsFinished stays false on
        /// the main form.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

            }
            mainMenuForm.bNewSensorData_ActionsFinished = false;
            ThreadPool.QueueUserWorkItem(OnNewSensorData);

        }

        /// <summary>
        /// Runs on a thread-pool thread. It draws a frame, tracks GPS accuracy, marks the main
        /// form's actions finished and resubscribes for the next update.
        /// </summary>
        private void OnNewSensorData(object obj)
        {
            try
            {
                if (bDraw && bFinishedDrawing)
                {
                    bFinishedDrawing = false;

                    DrawToScreen();

                    if (mainMenuForm.gpsInformation.InsufficientAccuracy && insufficientAccuracyCounter > insufficientAccuracyLimit)
                    {
                        insufficientAccuracyCounter = insufficientAccuracyLimit + 1;
                        ToDoWhenInsufficientAccuracy();
                    }
                    else if (mainMenuForm.gpsInformation.InsufficientAccuracy)
                    {
                        insufficientAccuracyCounter++;
                    }
                    else
                    {
                        insufficientAccuracyCounter = 0;
                    }
                }
                mainMenuForm.bNewSensorData_ActionsFinished = true;

                // Thread.Sleep(0) yields the time slice before the handler is added again for the
                // next update.
                if (!bDoNotLogOnAgain)
                {
                    Thread.Sleep(0);
                    mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                }

                bFinishedDrawing = true;
            }
            catch (System.ObjectDisposedException objectDisposedException)
            {
                // An ObjectDisposedException ends this cycle without resubscribing.
                objectDisposedException.ToString();
            }
        }


        /// <summary>
        /// Set on the first trigger and not cleared in this class, so the forced switch happens at
        /// most once per form instance.
        /// </summary>
        private bool previousInsufficient = false;

        /// <summary>
        /// The first time accuracy stays low, this switches to the GPS status view, or only makes
        /// the GPS button visible and enabled if that view is already shown.
        /// </summary>
        private void ToDoWhenInsufficientAccuracy()
        {
            if (previousInsufficient == false)
            {
                previousInsufficient = true;
                if (!gpsStatusMode)
                {
                    toDoWhenStatusButtonPressed();
                    // Marks the GPS button as pressed to match the status view now shown.
                    GPSStatusButton.bButtonPressed = true;
                }
                else
                {
                    this.Invoke(new ThreadStart(delegate
                    {
                        if (!GPSStatusButton.Visible)
                        {
                            GPSStatusButton.Visible = true;
                            GPSStatusButton.Enabled = true;
                        }
                    }));


                }
            }
        }

        /// <summary>
        /// Renders the current scene and hands the bitmap to UpdateImage. ArgumentException and
        /// InvalidOperationException are swallowed, so the caller continues with the next step.
        /// </summary>
        public void DrawToScreen()
        {
            try
            {
                UpdateImage(drawImageClass.ReturnScreenBitmap());
                Thread.Sleep(0);
            }
            catch (ArgumentException argumentException)
            {
                argumentException.ToString();
            }
            catch (InvalidOperationException invalidOperationException)
            {
                invalidOperationException.ToString();
            }
        }

        /// <summary>
        /// Swaps the picture box image on the UI thread through Invoke, since callers run on
        /// thread-pool threads. Before the first paint the bitmap is dropped.
        /// </summary>
        private void UpdateImage(Bitmap bitmap)
        {
            if (paintCalled)
            {
                try
                {
                    this.Invoke(new ThreadStart(delegate
                    {
                        PictureBox_ZalriViaForm.Image = bitmap;
                        PictureBox_ZalriViaForm.Refresh();
                    }));
                }
                catch (ObjectDisposedException objectDisposedException)
                {
                    objectDisposedException.ToString();
                }
            }
        }

        /// <summary>
        /// Removes the sensor handler, unhooks and disposes the buttons, disposes the drawing
        /// object and closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Set first so a draw still running on the pool thread does not resubscribe after the
            // handler is removed.
            bDoNotLogOnAgain = true;
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            if (GPSStatusButton != null)
            {
                GPSStatusButton.Pressed -= new EventHandler(GPSStatusButton_Pressed);
            }
            if (GPSStatusButton != null)
            {
                GPSStatusButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (ZoomMinusButton != null)
            {
                ZoomMinusButton.Pressed -= new EventHandler(ZoomMinusButton_Pressed);
            }
            if (ZoomMinusButton != null)
            {
                ZoomMinusButton.Dispose();
            }
            if (ZoomPlussButton != null)
            {
                ZoomPlussButton.Pressed -= new EventHandler(ZoomPlussButton_Pressed);
            }
            if (ZoomPlussButton != null)
            {
                ZoomPlussButton.Dispose();
            }
            if (LogButton != null)
            {
                LogButton.Pressed -= new EventHandler(LogButton_Pressed);
            }
            if (LogButton != null)
            {
                LogButton.Dispose();
            }
            if (CloseButton != null)
            {
                CloseButton.Pressed -= new EventHandler(CloseButton_Pressed);
            }
            if (CloseButton != null)
            {
                CloseButton.Dispose();
            }
            if (drawImageClass != null)
            {
                drawImageClass.Dispose();
            }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Runs the benchmark test only when the office server is reachable and the user has not
        /// opted out of connecting. All database work uses one connection that is disposed at the
        /// end of the using block.
        /// </summary>
        private void ToDoWhenTestFinished()
        {
            if (ZalriVia.UsefulBoolMethods.IsInternetConnectedAndZalriViaOfficeUsable(mainMenuForm.HasZalriViaOfficeServerConnectionFailed, mainMenuForm.UserHasSelectedNotToConnectToZalriViaOffice))
            {
                using (SqlConnection connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                {
                    // Records on the main form whether opening the office connection failed, which
                    // later checks read.
                    mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !ZalriVia.UseFulIOMethods.OpenSQLOfficeConnectionSuccess(connection);
                    // The reminder time is written once the connection attempt is made, whether or
                    // not it succeeded.
                    mainMenuForm.ex.WriteLastTimeBenchmarkReminded(mainMenuForm.ex.GetCurrentExcavatorName, DateTime.Now);
                    if (mainMenuForm.HasZalriViaOfficeServerConnectionFailed)
                    {
                        return;
                    }

                    dVector3 position = drawImageClass.updateExcavator.GetRealBucketCoordinate();

                    BenchmarkClass BenchmarkToUse = new BenchmarkClass();
                    double MinimumDistance = double.MaxValue;
                    // Linear search for the benchmark closest to the bucket by DistanceFromXY. The
                    // strict comparison keeps the first of equal distances: with distances 3.2,
                    // 1.5 and 1.5 the second benchmark is chosen. With no benchmarks the new
                    // default BenchmarkClass stays selected.
                    for (int i = 0; i < Benchmarks.Length; i++)
                    {
                       if( dVector3.DistanceFromXY(position, Benchmarks[i].Northing, Benchmarks[i].Easting, Benchmarks[i].Height) < MinimumDistance)
                        {
                            MinimumDistance = dVector3.DistanceFromXY(position, Benchmarks[i].Northing, Benchmarks[i].Easting, Benchmarks[i].Height);
                            BenchmarkToUse = Benchmarks[i];
                        }
                    }

                    // The horizontal offset is the same distance used to pick the benchmark, and
                    // the vertical offset is the absolute height difference. For example, a bucket
                    // Z of 10.30 against a benchmark height of 10.25 gives 0.05.
                    BenchmarkTestClass BenchmarkTest = new BenchmarkTestClass
                    {
                        PositionSystemID = mainMenuForm.ex.ReadNavigationSystemIDOnDPOffice(mainMenuForm.ex.GetCurrentExcavatorName),
                        Benchmark = BenchmarkToUse,
                        BenchMarkID = BenchmarkToUse.ID,
                        BenchMarkAccuracy = DocumentationOperations.GetBenchmarkAccuracyFromMachineIDNameAndSiteID(mainMenuForm.ex.GetCurrentExcavatorName,mainMenuForm.SiteFromDPOffice, mainMenuForm.ex.ReadNavigationSystemIDOnDPOffice(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm.allTextStrings.StandardMachineControl, connection),
                        MachineControlBucketName = mainMenuForm.ex.ReadCurrentBucket(),
                        MachineControlMachineName = mainMenuForm.ex.GetCurrentExcavatorName,
                        OffsetHorisontalInMeters = dVector3.DistanceFromXY(position, BenchmarkToUse.Northing, BenchmarkToUse.Easting, BenchmarkToUse.Height),
                        OffsetVerticalInMeters = Math.Abs(position.Z - BenchmarkToUse.Height),
                        UserID = mainMenuForm.UserClass.ID
                    };
                    // The test is inserted before SetAccuaryResult grades it.
                    SiteOperations.InsertBenchMarkAccuracyTest(BenchmarkTest, connection);
                    BenchmarkTest.SetAccuaryResult();
                    switch (BenchmarkTest.AccuracyResult)
                    {
                        // Only an approved result marks the current bucket and machine as
                        // coordinate-controlled. A failed or questionable result just shows its
                        // message.
                        case BenchmarkTestClass.AccuracyResultEnum.approved:
                            mainMenuForm.ex.StoreCoordinateControlledBucket(mainMenuForm.ex.ReadCurrentBucket(), true);
                            mainMenuForm.ex.StoreCoordinateControlledMachine(mainMenuForm.ex.GetCurrentExcavatorName, true);
                            MessageBoxDP messageBoxDP5 = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.Project_CoordinateCheckApproved, MessageBoxDP.Buttons.OK, ColorDP.ZalriViaWhite);
                            messageBoxDP5.ShowDialog();
                            break;
                        case BenchmarkTestClass.AccuracyResultEnum.failed:
                            MessageBoxDP messageBoxDP3 = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.Project_CoordinateCheckFailed, MessageBoxDP.Buttons.OK, ColorDP.BelowGroundColor);
                            messageBoxDP3.ShowDialog();
                            break;
                        case BenchmarkTestClass.AccuracyResultEnum.questionable:
                            MessageBoxDP messageBoxDP4 = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.Project_CoordinateCheckQuestionable, MessageBoxDP.Buttons.OK, ColorDP.ExcavatorColor);
                            messageBoxDP4.ShowDialog();
                            break;

                    }


                }
            }
        }

        /// <summary>
        /// Designer-style disposal of the components container, then the base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. AddControlsAndCreateObjects applies the standard window settings after
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "CoordinateControlFromOfficeForm";
            this.Text = "CoordinateControlFromOfficeForm";
            this.ResumeLayout(false);
        }
    }
}
