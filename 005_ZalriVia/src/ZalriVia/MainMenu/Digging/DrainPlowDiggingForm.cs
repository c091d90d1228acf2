/*
 * Runs the live guidance screen for a drain plow. It draws the machine, the bucket and the project
 * lines, and it can log as-built points along the way. Each NewSensorData event from the serial
 * port supervisor detaches the handler and queues OnNewSensorData on the thread pool. That method
 * redraws through DrawImageClass, updates the accuracy warning and the office sync, and then
 * attaches the handler again, so only one drawing pass is in flight at a time. Taps on the picture
 * box pan, zoom, pick a bucket tip part or select lines and points, depending on how long the
 * press lasted and which mode flag is set. Menu buttons switch modes that save previousTypeOfView
 * on entry and restore it on exit. DisposeAndClose detaches every handler before the form closes.
 */
using NMEAFormat = ZalriVia.Enums.NMEAFormat;
using GNSSBrand = TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand;
using static ZalriVia.DrawingClasses.DrawImageClass;
using ClassDefinitions;
using ZalriVia.DrawingClasses;
using ZalriVia.GnssPositioning;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.NewDocumentation;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.WayPoint;
using ZalriVia.MainMenu.Settings.BucketSettings;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
using ZalriVia.Sensor;
using ZalriVia.Sensor.SerialPortIO;
using CalriLio;
using Microsoft.WindowsMobile.DirectX;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MethodsDatabase = ZalriVia.DatabaseOperationsZalriViaCloud.MessageOperations;
using TorlaLin.Controls;
using ZalriVia.Business.Kinematics;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using TorlaLin.Forms.Settings.BucketSettings;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.HelpClasses;
using TorlaLin.Text;
using TorlaLin.Enums;

namespace ZalriVia.MainMenu.Digging
{
    /// <summary>
    /// Digging window used when working with a drain plow
    /// </summary>
    internal class DrainPlowDiggingForm : global::ZalriVia.Forms.DiggingFormBase
    {
        /// <summary>
        /// Cleared by OnNewSensorData before it draws and set again when the pass ends. A pass that
        /// finds it false skips the press hints, the redraw and the accuracy check, so two
        /// overlapping passes never draw at the same time. It starts true so that the first sample
        /// draws.
        /// </summary>
        private bool bFinishedDrawing = true;

        //the limit between regular and hard move finger from left to right or right to left
        private const int insufficientAccuracyLimit = 70;
        /// <summary>
        /// A press that lasts longer than this, in the same units as limitZoom, pans the view on
        /// release; a shorter press counts as a tap. OnNewSensorData uses the same value to decide
        /// when to show the move hint while the finger is still down.
        /// </summary>
        private double limitMove = 0.5;
        /// <summary>
        /// A press longer than this zooms instead of panning, except in 2D, where it falls through
        /// to the pan test because it also exceeds limitMove. For example, a 3 s press in TopView
        /// zooms, and the same press in 2D pans.
        /// </summary>
        private double limitZoom = 2; //seconds

        private System.Windows.Forms.Timer windowsFormsTimer;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// True while automatic storage is on. AutomaticStorageButton_Pressed toggles it.
        /// OnCoordinateStored stores nothing while it is false, so points that pass the distance
        /// gate are dropped until logging starts.
        /// </summary>
        private bool loggRunning;
        /// <summary>
        /// Measures the gap between office checks in OnNewSensorData. It is reset after every
        /// check, so the message check and the sync run at most once each time TimeElapsed passes
        /// 300.
        /// </summary>
        private TimerClass checkIfNewFileAvailable = new TimerClass();

        /// <summary>
        /// The project name is captured once in the constructor, and all as-built points go to it.
        /// If the current project changes while this form is open, this value does not follow.
        /// </summary>
        private string projectNameToUse = string.Empty;
        /// <summary>
        /// Built as the project name, an underscore and the translated as-built word. For a project
        /// named Road1 it is "Road1_" followed by that word. SaveAsBuiltifNeeded makes it the
        /// current documentation and creates it if it does not exist.
        /// </summary>
        private string currentDocumentation = string.Empty;

        /// <summary>
        /// Hidden when created. SetReconnectButtonVisible shows it during a long stretch of poor
        /// accuracy. Pressing it hides it again and sets ReconnectGPSNtripButtonPushed, which keeps
        /// it hidden for the rest of this form's life.
        /// </summary>
        private PictureBoxButton ReconnectGPSNtripButton;
        /// <summary>
        /// Opens and closes the menu. MenuButton_Pressed does not read this button's state; it uses
        /// DiggingSettingsButton.Visible to tell whether the menu is open.
        /// </summary>
        private MenuPictureBoxButton MenuButton;

        private PictureBoxButton MainMenuButton;

        private PictureBoxButton DiggingSettingsButton;
        private PictureBoxButton VerifyButton;

        //Project View
        private PictureBoxButton PreferencesButton;

        private PictureBoxButton LogSystemButton;

        private PictureBoxButton ViewButton;

        private PictureBoxButton WayPointButton;

        private PictureBoxButton AlignMapButton;

        private PictureBoxButton ShortCutProjectsButton;

        private PictureBoxButton ShortCutCorrectionSourceButton;

        private MenuPictureBoxButton ProjectInfoButton;
        private MenuPictureBoxButton GPSStatusButton;

        private MenuPictureBoxButton QuickRefPointBucketButton;

        private MenuPictureBoxButton MeasureButton;
        private MenuPictureBoxButton SelectLineButton;

        private MenuPictureBoxButton MoveLineButton;
        private MenuPictureBoxButton SelectPointButton;
        private MenuPictureBoxButton CreateLineButton;
        /// <summary>
        /// Starts and stops automatic logging. Its image switches between play and pause to show
        /// the state of loggRunning.
        /// </summary>
        private PictureBoxButton AutomaticStorageButton;

        private PictureBoxButton DeselectLineButton;
        private PictureBoxButton OKButton;

        private PictureBoxButton ReferenceLengthButton;

        private PictureBoxButton QuickBucketButton;
        /// <summary>
        /// Opens the point list. It is visible only in point selection and line creation modes, and
        /// both menu methods hide it. It uses the same screen slot as WayPointButton, so the two
        /// are never shown together.
        /// </summary>
        private PictureBoxButton ListButton;
        /// <summary>
        /// Both arrow images are loaded once in ButtonSettings and swapped into MenuButton only
        /// when the colour is Regular. DisposeAndClose and the out-of-memory path dispose them.
        /// </summary>
        private Bitmap MenuOpenPicture;
        private Bitmap MenuClosePicture;

        /// <summary>
        /// MouseDown stores the press position here. MouseUp then overwrites it with the drag
        /// delta, release minus press. For example, a press at (100,50) and a release at (40,60)
        /// leave (-60,10).
        /// </summary>
        private System.Drawing.Point pMouseDownPoint = new System.Drawing.Point();
        /// <summary>
        /// Set at the end of AddControlsAndCreateObjects. Until then, OnNewSensorData skips all
        /// drawing and only sets its flags and attaches itself again.
        /// </summary>
        private bool bDraw;

        /// <summary>
        /// Read from the project settings in the constructor, before the buttons are built. It
        /// decides the label of SelectLineButton, whether that button opens a separate chooser
        /// form, and whether a line tap picks both line points and lines.
        /// </summary>
        private DiggingModes_ZalriViaGPS digModeZalriViaGPS;

        /// <summary>
        /// True while the project status view replaces the map. ProjectInfoButton_Pressed toggles
        /// it and restores previousTypeOfView on exit.
        /// </summary>
        private bool projectInfoMode;
        private bool gpsStatusMode;
        private bool bMeasureMode;

        /// <summary>
        /// Comes from the constructor. When true, only the OK button is shown and the view starts
        /// in TopView. OKButton_Pressed clears the waypoint flag on drawImageClass but not this
        /// field.
        /// </summary>
        private bool bWayPointActive;

        //When creating and saving documentation
        internal DocumentationStruct docStruct;

        private int insufficientAccuracyCounter;

        /// <summary>
        /// When true, OnNewSensorData does not attach its handler again. SetSettingsGPS and
        /// DisposeAndClose set it. runDiggingForm clears it, and SetSettingsGPS clears it at the
        /// end if the form still exists.
        /// </summary>
        private bool bDoNotLogOnAgain;

        /// <summary>
        /// Position of the last sample that passed the distance gate in
        /// serialPortSupervisor_NewSensorData. It moves even while logging is off, so after logging
        /// starts the next stored point needs another full step from here.
        /// </summary>
        private dVector3 lastPointStored = new dVector3();
        /// <summary>
        /// Reset on MouseDown. Its TimeElapsed is the press duration that MouseUp compares with
        /// limitMove and limitZoom, and that OnNewSensorData reads for the hint overlay while the
        /// finger is still down.
        /// </summary>
        private TimerClass timerClass;
        private dVector3 positionRightNow = new dVector3();

        /// <summary>
        /// Set once the reconnect button has been pressed and never cleared here. It stops
        /// OnNewSensorData from offering the button again on later bad samples.
        /// </summary>
        private bool ReconnectGPSNtripButtonPushed = false;
        /// <summary>
        /// Set on the first Paint of the picture box, which also attaches the sensor handler.
        /// UpdateImage does nothing until this is true, so no frame from the worker thread is
        /// pushed before the box has painted once.
        /// </summary>
        private bool paintCalled = false;
        /// <summary>
        /// A hint overlay that shows the zoom or move text during a long press. It is half the form
        /// width and a quarter of its height, and MouseUp hides it.
        /// </summary>
        private PictureBox timerPictureBox;
        private Graphics timerGraphics;
        private Bitmap timerBitmap;
        /// <summary>
        /// True between MouseDown and MouseUp. OnNewSensorData draws the press hints only while
        /// this is true.
        /// </summary>
        private bool downLast;

        private bool bFirstPointSelectedCreateLine = false;
        /// <summary>
        /// Set on the first press of the storage button and never cleared. It only gates the call
        /// to OnCoordinateStored; whether a point is actually stored then depends on loggRunning.
        /// </summary>
        private bool startLoggingPressed;
        private bool previousInsufficient;

        /// <summary>
        /// The four demo arrows sit in a cross in the upper middle of the screen. OpenButtons shows
        /// them only in demo or 2D mode. Each press changes demoMoveGps by 1 on one axis.
        /// </summary>
        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton LeftButton;
        private PictureBoxButton RightButton;

        /// <summary>
        /// The calculator is created the first time MoveLineButton is pressed. After that it is
        /// only shown and hidden, and this flag records which of the two it is.
        /// </summary>
        private bool bCalulatorShown;
        private Calculator calulator;

        /// <summary>
        /// A single slot shared by every mode that replaces the view: GPS status, project info,
        /// quick bucket reference, select line, select point and create line. Each mode writes it
        /// on entry and restores it on exit, so the mode entered last decides the view that comes
        /// back.
        /// </summary>
        private TypeOfViewEnumZalriViaGPSEnum previousTypeOfView;
        /// <summary>
        /// While true, a tap picks which part of the bucket tip is used as the reference, instead
        /// of changing the view.
        /// </summary>
        private bool bQuickRefBucket;

        /// <summary>
        /// The bucket view size saved when the quick bucket reference mode is entered. On exit it
        /// is restored only if it differs from the current size.
        /// </summary>
        private bool bPrevoisBigBucket;
        private bool bSelectLine;

        /// <summary>
        /// These five saved display flags are filled by SetShowToFalse on entering a selection mode
        /// and written back by SetShowToOriginalSettings on leaving it.
        /// </summary>
        private bool bPrevShowDigHeight;
        private bool bPrevShowTrack;
        private bool bPrevShowBucketView;
        private bool bPrevShowTopView;

        private bool bPrevShowDiggingLength;

        /// <summary>
        /// Set when a selection mode is left through its own button. The next MouseUp on the
        /// picture box only clears it, hides the hint and returns, without any other action.
        /// </summary>
        private bool deselectJustPressedIgonore;

        private bool bSelectPoint;

        private bool bCreateLine;

        private static byte[] DataByteArray = new byte[256];

        /// <summary>
        /// Only the components container is disposed here. The buttons, bitmaps and drawImageClass
        /// are released in DisposeAndClose.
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
        /// Sets DPI scaling, scrolling, key preview and a 638x455 client size. The buttons are not
        /// designer controls; ButtonSettings creates them in code.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DrainPlowDiggingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.Name = "DrainPlowDiggingForm";
            this.Text = "DrainPlowDiggingForm";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Order matters here. mainMenuForm must be set first, because every later step reads from
        /// it. The digging mode must be read before AddControlsAndCreateObjects, because
        /// ButtonSettings picks labels and visibility from it. SaveAsBuiltifNeeded runs before any
        /// control exists, so the documentation exists before a point can be stored.
        /// </summary>
        internal DrainPlowDiggingForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, bool bWayPointActiveIncoming)
        {
            this.mainMenuForm = mainMenuFormIncoming;

            // Stores the window colour of the current machine. MenuButton_CloseButtons and
            // MenuButton_OpenButtons switch on it and swap the arrow images only for Regular.
            this.mainMenuForm.colorToSHow = this.mainMenuForm.ex.Read_DiggingWindowColor(mainMenuForm.ex.GetCurrentExcavatorName);
            this.bWayPointActive = bWayPointActiveIncoming;

            this.InitializeComponent();

            this.digModeZalriViaGPS = this.mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);

            this.projectNameToUse = mainMenuForm.zalriViaProjectSettingsIO.CurrentProject;
            this.currentDocumentation = projectNameToUse + "_" + mainMenuForm.allTextStrings.Documentation_AsBuilt;

            // Runs before the controls exist, so the documentation name is in place before
            // automatic logging can write to it.
            this.SaveAsBuiltifNeeded(currentDocumentation);

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Works in two steps. It first makes docName the current documentation of the project,
        /// writing only when the stored value differs. It then scans every documentation name for
        /// an exact, case-sensitive match and creates the documentation if none is found. An empty
        /// list therefore always leads to creation.
        /// </summary>
        private void SaveAsBuiltifNeeded(string docName) //Make sure that there is a As-Built documentation as current documentation
        {
            if(mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(projectNameToUse) != docName)
            {
                mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentDocumentation(projectNameToUse, docName);
            }

            string[] documentationArray = mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationOnZalriVia();

            bool bContainsAsBuilt = false;
            // Stops at the first match, so duplicate names in the list make no difference.
            for(int i = 0; i < documentationArray.Length; i++)
            {
                if(documentationArray[i] == docName) 
                {
                    bContainsAsBuilt = true;
                    break;
                }
            }

            if (!bContainsAsBuilt) //Make sure there is a as built file
            {
                mainMenuForm.zalriViaProjectSettingsIO.CreateNewDocumentation(projectNameToUse, docName, mainMenuForm);
            }
        }

        /// <summary>
        /// Adds controls, like buttons, labels, etc to this form. And it creates any objects it needs to.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // On OutOfMemoryException the catch disposes the buttons built so far, forces a
            // collection and calls this method again from the start. Each retry creates a new
            // TimerClass, DrawImageClass and set of buttons. If the exception happens again, the
            // same cycle repeats.
            try
            {
                this.timerClass = new TimerClass();

                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // OnCoordinateStored later subtracts ValueToSubtractFromEverything from every
                // stored position, so the offset is refreshed here before any drawing or logging.
                this.mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();

                // The drawing surface is sized to the full screen resolution and uses the
                // RefBucket reference mode. MouseUp, the view modes and every redraw work through
                // this object.
                this.drawImageClass = new DrawImageClass(new Size(this.mainMenuForm.ComputerScreenResolution.Width, this.mainMenuForm.ComputerScreenResolution.Height), this.mainMenuForm, enumReferenceMode.RefBucket); //What view and colors to show

                // ButtonSettings has to come first, because MenuButton_CloseButtons sets Visible
                // on every button field and those fields are null until it has run.
                this.ButtonSettings();
                this.MenuButton_CloseButtons(true);

                // Runs after the menu is closed, so in waypoint mode the OK button is the only one
                // left visible.
                if (bWayPointActive)
                {
                    OnlyOkButtonVisible();
                }

                if (this.bWayPointActive)
                {
                    this.drawImageClass.isWaypointActive = true;
                    drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.TopView;
                }
                else
                {
                    drawImageClass.isWaypointActive = false;
                    drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.TwoD;
                }

                // Sets the first image directly instead of through UpdateImage. This works before
                // paintCalled is set, which UpdateImage requires.
                this.PictureBox_ZalriViaForm.Image = this.drawImageClass.ReturnScreenBitmap();
                this.PictureBox_ZalriViaForm.Refresh();
                // The handlers are attached only after drawImageClass and timerClass exist,
                // because MouseDown and MouseUp read both.
                this.PictureBox_ZalriViaForm.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_ZalriViaForm_MouseUp); //To look around
                this.PictureBox_ZalriViaForm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_ZalriViaForm_MouseDown); //To look around

                // The hint bitmap is half the form width and a quarter of its height. It is placed
                // at a quarter of the width and a quarter of the height, so it is centred
                // horizontally. For example, a 640x480 form gives a 320x120 overlay at (160,120).
                this.timerBitmap = new Bitmap((int)Math.Round(this.Size.Width / 2f, 0), (int)Math.Round(this.Size.Height / 4f, 0));
                this.timerGraphics = Graphics.FromImage(timerBitmap);

                this.timerPictureBox = new PictureBox();
                this.timerPictureBox.Size = this.timerBitmap.Size;
                this.timerPictureBox.Location = new System.Drawing.Point((int)Math.Round(this.Size.Width / 4f, 0), (int)Math.Round(this.Size.Height / 4f, 0));

                // Added hidden. SetTimerPictureBox shows it during a long press, and MouseUp hides
                // it again.
                this.Controls.Add(timerPictureBox);

                this.timerPictureBox.Image = this.timerBitmap;
                this.timerPictureBox.Visible = false;

                // bDraw opens OnNewSensorData for drawing. The Paint handler attached next starts
                // the sensor loop on the first paint.
                this.bDraw = true;
                this.PictureBox_ZalriViaForm.Paint += new PaintEventHandler(this.PictureBox_ZalriViaForm_Paint);
                
            }
            catch (OutOfMemoryException ex)
            {
                // The messages report the memory in use before collection. The dispose calls that
                // follow release the already created buttons and bitmaps, so that GC.Collect can
                // reclaim them before the retry.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                //Dispose every control that has been allocated so the Garbage collector also collects these objects using GC.Collect()

                if (MenuButton != null)
                    MenuButton.Dispose();

                if (MainMenuButton != null)
                    MainMenuButton.Dispose();

                if (DiggingSettingsButton != null)
                    DiggingSettingsButton.Dispose();

                if (ViewButton != null)
                    this.ViewButton.Dispose();

                if (PreferencesButton != null)
                    this.PreferencesButton.Dispose();

                if (LogSystemButton != null)
                    this.LogSystemButton.Dispose();

                if (VerifyButton != null)
                    this.VerifyButton.Dispose();

                if (GPSStatusButton != null)
                    this.GPSStatusButton.Dispose();

                if (ProjectInfoButton != null)
                    this.ProjectInfoButton.Dispose();

                if (QuickRefPointBucketButton != null)
                    this.QuickRefPointBucketButton.Dispose();

                if (MeasureButton != null)
                    MeasureButton.Dispose();

                if (SelectLineButton != null)
                    SelectLineButton.Dispose();

                if (MoveLineButton != null)
                    MoveLineButton.Dispose();

                if (SelectPointButton != null)
                    SelectPointButton.Dispose();

                if (this.ListButton != null)
                    this.ListButton.Dispose();

                if (CreateLineButton != null)
                    CreateLineButton.Dispose();

                if (this.AutomaticStorageButton != null)
                    this.AutomaticStorageButton.Dispose();

                if (this.ReferenceLengthButton != null)
                    this.ReferenceLengthButton.Dispose();

                if (MenuOpenPicture != null)
                    MenuOpenPicture.Dispose();

                if (MenuClosePicture != null)
                    MenuClosePicture.Dispose();

                // WaitForPendingFinalizers lets finalizers of the released objects finish before
                // the retry allocates again.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                
                
                string st = ex.ToString();

                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Hides the button and marks it pressed, so OnNewSensorData will not offer it again. It
        /// then runs SetSettingsGPS on the thread pool and shows the wait screen. SetSettingsGPS
        /// ends that wait screen with StopWait.
        /// </summary>
        private void ReconnectGPSNtripButton_Pressed(object sender, EventArgs e)
        {
            ReconnectGPSNtripButtonPushed = true;
            this.ReconnectGPSNtripButton.Visible = false;
            ThreadPool.QueueUserWorkItem(new WaitCallback(SetSettingsGPS));
            StartWait(mainMenuForm.allTextStrings.GPS_GPSSetup);
            Enabled = true;
        }

        public override void ToDoWhenStorePoint()
        {
            
        }

        /// <summary>
        /// Runs on a worker thread. It detaches the sensor handler and sets bDoNotLogOnAgain, so no
        /// drawing pass can attach the handler again during setup. For the ZalriVia_GNSS brand it
        /// reconfigures the receiver. With CPOS it then polls the NTRIP status until the client
        /// reports that access is finished, and passes success to StopWait only when the client is
        /// Connected.
        /// </summary>
        private void SetSettingsGPS(Object obj)
        {
            bDoNotLogOnAgain = true;
            mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

            if(this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
            {
                this.mainMenuForm.GnssController.SetSettingsGPS(true, true);
                if(this.mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == ZalriVia.Enums.CorrectionSignalSource.CPOS)
                {
                    // Waits 1000 ms per turn for at most 30 turns, which is about 30 s, and leaves
                    // as soon as NTRIPACCESSFINISHED is true. For example, if access finishes
                    // after 4 s, the loop sleeps 4 times.
                    for (int i = 0; !UsefulBoolMethods.NTRIPACCESSFINISHED(mainMenuForm.GnssController.rover.NtripClientStatus) && (i < 30); i++)
                    {
                        Thread.Sleep(1000);
                    }

                    // Both branches show the same message text. Only the success flag differs, so
                    // the status check alone decides how the wait screen ends.
                    if(mainMenuForm.GnssController.rover.NtripClientStatus == NtripClientStatus.Connected)
                    {
                        StopWait(true, mainMenuForm.allTextStrings.Navigation_Setup + " " + mainMenuForm.allTextStrings.Navigation_OK);
                    }
                    else
                    {
                        StopWait(false, mainMenuForm.allTextStrings.Navigation_Setup + " " + mainMenuForm.allTextStrings.Navigation_OK);
                    }
                }
                else
                {
                        StopWait(true, mainMenuForm.allTextStrings.Navigation_Setup + " " + mainMenuForm.allTextStrings.Navigation_OK);
                }
            }
            // The handler is attached again even when the receiver is not the ZalriVia GNSS type
            // and nothing was configured, unless the form has closed meanwhile.
            if (!this.IsDisposed && !this.Disposing)
            {
                bDoNotLogOnAgain = false;
                mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
        }

        /// <summary>
        /// Only the first paint matters. It attaches the sensor handler and sets paintCalled, which
        /// lets UpdateImage start pushing frames. Later paints do nothing here.
        /// </summary>
        private void PictureBox_ZalriViaForm_Paint(object sender, PaintEventArgs e)
        {
            if(!this.paintCalled)
            {
                paintCalled = true;
                this.mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
        }

        /// <summary>
        /// Marks the finger as down for the hint overlay, records where it landed and restarts the
        /// press timer that MouseUp reads.
        /// </summary>
        private void PictureBox_ZalriViaForm_MouseDown(object sender, MouseEventArgs e)
        {
            downLast = true;
            pMouseDownPoint.X = e.X;
            pMouseDownPoint.Y = e.Y;

            timerClass.ResetStartTime();
        }

        /// <summary>
        /// Decides what a release does, in this order. First, a swallowed release right after
        /// leaving a mode. Then a zoom, if the press was longer than limitZoom outside selection
        /// modes and not in 2D. Then a pan, if it was longer than limitMove outside selection
        /// modes. Otherwise it is a tap, handled by the first active flag: quick bucket reference,
        /// select line, select point or create line. If none is active, a tap in the bucket view
        /// toggles its size, and any other tap cycles the view.
        /// </summary>
        private void PictureBox_ZalriViaForm_MouseUp(object sender, MouseEventArgs e)
        {
            if(this.deselectJustPressedIgonore) 
            {
                this.deselectJustPressedIgonore = false;
                downLast = false;
                this.timerPictureBox.Visible = false;
                return;
            }

            downLast = false;
            float xDistancePress;
            this.timerPictureBox.Visible = false;
            // The form stays disabled while the release is handled and is enabled again on every
            // exit path, which stops new presses from arriving in the middle of a redraw.
            this.Enabled = false;

            // The zoom test comes before the pan test because every press longer than limitZoom is
            // also longer than limitMove. In 2D this branch is skipped, so a long press there ends
            // up panning.
            if (timerClass.TimeElapsed() > limitZoom && !this.InSelectionWindow() && this.drawImageClass.typeOfViewEnumZalriViaGPSEnum != TypeOfViewEnumZalriViaGPSEnum.TwoD)
            {
                this.pMouseDownPoint.X = e.X - this.pMouseDownPoint.X;
                this.pMouseDownPoint.Y = e.Y - this.pMouseDownPoint.Y;

                // The horizontal drag as a percentage of the screen width. For example, a 160 px
                // drag on a 640 px wide screen gives 25. Only this horizontal part drives the
                // zoom.
                xDistancePress = ((float)Math.Abs(pMouseDownPoint.X) * 100) / this.mainMenuForm.ComputerScreenResolution.Width;

                switch (drawImageClass.typeOfViewEnumZalriViaGPSEnum)
                {
                    case TypeOfViewEnumZalriViaGPSEnum.TwoD: //Not in use
                        break;

                    case TypeOfViewEnumZalriViaGPSEnum.TopView:
                        // A drag to the left zooms out by the percentage while DistanceTopView is
                        // below 200, and a drag to the right zooms in while it is above 10. For
                        // example, a distance of 50 and a 25 % drag to the left give 62.5. The
                        // limit is tested before the step, so 180 and a 25 % drag give 225.
                        if (this.pMouseDownPoint.X < 0)
                        {
                            if (this.drawImageClass.gpsGetInfo.camClass.DistanceTopView < 200)
                            {
                                this.drawImageClass.gpsGetInfo.camClass.DistanceTopView += this.drawImageClass.gpsGetInfo.camClass.DistanceTopView * xDistancePress / 100;
                            }
                        }
                        else if (drawImageClass.gpsGetInfo.camClass.DistanceTopView > 10)
                        {
                            drawImageClass.gpsGetInfo.camClass.DistanceTopView -= this.drawImageClass.gpsGetInfo.camClass.DistanceTopView * xDistancePress / 100;
                        }
                        // The camera vectors must be rebuilt before ReDrawGround, which renders
                        // the ground from them. DrawToScreen then pushes the result.
                        this.drawImageClass.SetCameraVectorsTopView();
                        this.drawImageClass.gpsGetInfo.ReDrawGround();
                        DrawToScreen();
                        break;

                    case TypeOfViewEnumZalriViaGPSEnum.ThreeD:
                        // Dragging right scales the look-at vector by 1 minus the percentage as a
                        // fraction, for example 0.75 for a 25 % drag. Dragging left scales it by 1
                        // plus that fraction, for example 1.25.
                        if (this.pMouseDownPoint.X > 0)
                        {
                            this.drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(1 - (xDistancePress / 100));
                        }
                        else
                        {
                            this.drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(1 + (xDistancePress / 100));
                        }

                        this.drawImageClass.SetCameraVectorsThreeD();
                        this.drawImageClass.gpsGetInfo.ReDrawGround();
                        DrawToScreen();
                        break;
                }

                // The early return skips the redraw at the end of the method. Only this branch has
                // drawn already.
                this.Enabled = true;
                return;
            }
            else if (timerClass.TimeElapsed() > limitMove && !this.InSelectionWindow()) //regular shove
            {
                // The same drag delta as in the zoom branch, used here for direction and distance.
                this.pMouseDownPoint.X = e.X - this.pMouseDownPoint.X;
                this.pMouseDownPoint.Y = e.Y - this.pMouseDownPoint.Y;

                // The pan distance is the mean of the horizontal and vertical percentages. The
                // direction is Atan2(X, Y), measured from screen down toward screen right. For
                // example, a drag of (64, 0) on a 640x480 screen gives 10 % and 0 %, a distance of
                // 5 and an angle of π/2.
                float widthDistancePress = ((float)Math.Abs(this.pMouseDownPoint.X) * 100) / this.mainMenuForm.ComputerScreenResolution.Width; //Procental movening
                float heightDistancePress = ((float)Math.Abs(this.pMouseDownPoint.Y) * 100) / this.mainMenuForm.ComputerScreenResolution.Height;

                switch (drawImageClass.typeOfViewEnumZalriViaGPSEnum)
                {
                    case TypeOfViewEnumZalriViaGPSEnum.TopView:
                        this.drawImageClass.gpsGetInfo.camClass.MoveTopView((float)Math.Atan2(this.pMouseDownPoint.X, this.pMouseDownPoint.Y), (heightDistancePress + widthDistancePress) / 2);
                        this.drawImageClass.SetCameraVectorsTopView();
                        this.drawImageClass.gpsGetInfo.ReDrawGround();
                        DrawToScreen();
                        break;

                    case TypeOfViewEnumZalriViaGPSEnum.ThreeD:
                        this.drawImageClass.gpsGetInfo.camClass.MoveThreeD((float)Math.Atan2(this.pMouseDownPoint.X, this.pMouseDownPoint.Y), (heightDistancePress + widthDistancePress) / 2);
                        this.drawImageClass.SetCameraVectorsThreeD();
                        this.drawImageClass.gpsGetInfo.ReDrawGround();
                        DrawToScreen();
                        break;

                    // The 2D branch only moves the view and does not redraw here. The change shows
                    // on a later drawing pass.
                    case TypeOfViewEnumZalriViaGPSEnum.TwoD:
                        drawImageClass.MoveTwoD((float)Math.Atan2(this.pMouseDownPoint.X, this.pMouseDownPoint.Y), (heightDistancePress + widthDistancePress) / 2);
                        break;
                }

                this.Enabled = true;
                return;
            }

            else if (this.bQuickRefBucket)
            {
                // Takes the screen positions of the left, middle and right tip points in the
                // bucket view. The tap is then compared with them to choose the reference part.
                System.Drawing.Point pMiddleLeft = this.drawImageClass.updateExcavator.GetBucketTipPointBucketView(PartOfBucketTipToUse.Left);
                System.Drawing.Point pMiddleMiddle = this.drawImageClass.updateExcavator.GetBucketTipPointBucketView(PartOfBucketTipToUse.Middle);
                System.Drawing.Point pMiddleRight = this.drawImageClass.updateExcavator.GetBucketTipPointBucketView(PartOfBucketTipToUse.Right);

                // The current part is read before any change. Tapping the part already in use
                // switches to LeftAndRight and forces the dig length display on.
                PartOfBucketTipToUse partOfBucketTipToUseRightNow = this.drawImageClass.updateExcavator.partOfBucketTipToUse;

                // Left is tested first, with a strict less-than against middle. A tap exactly as
                // far from left as from middle falls through to the right test and then to the
                // middle case.
                if (UsefulMathMethods.GetDistanceBetweenPoints(new System.Drawing.Point(e.X, e.Y), pMiddleLeft) < UsefulMathMethods.GetDistanceBetweenPoints(new System.Drawing.Point(e.X, e.Y), pMiddleMiddle))
                {
                    if (partOfBucketTipToUseRightNow == PartOfBucketTipToUse.Left)
                    {
                        this.drawImageClass.bShowDiggingLength = true;
                        this.drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.LeftAndRight;
                        this.mainMenuForm.ex.Write_PartOfBucket(this.mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.LeftAndRight); //To let user know what is used as "docking point"
                    }
                    else
                    {
                        // Choosing a single part takes the dig length display from the shared
                        // digging settings instead of forcing it on. Write_PartOfBucket then
                        // stores the choice for the current machine.
                        this.drawImageClass.bShowDiggingLength = this.mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(23, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                        this.drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.Left;
                        this.mainMenuForm.ex.Write_PartOfBucket(this.mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.Left); //To let user know what is used as "docking point"
                    }
                }
                else if (UsefulMathMethods.GetDistanceBetweenPoints(new System.Drawing.Point(e.X, e.Y), pMiddleRight) < UsefulMathMethods.GetDistanceBetweenPoints(new System.Drawing.Point(e.X, e.Y), pMiddleMiddle))
                {
                    if (partOfBucketTipToUseRightNow == PartOfBucketTipToUse.Right)
                    {
                        this.drawImageClass.bShowDiggingLength = true;
                        this.drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.LeftAndRight;
                        this.mainMenuForm.ex.Write_PartOfBucket(this.mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.LeftAndRight); //To let user know what is used as "docking point"
                    }
                    else
                    {
                        drawImageClass.bShowDiggingLength = this.mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(23, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                        this.drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.Right;
                        this.mainMenuForm.ex.Write_PartOfBucket(this.mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.Right); //To let user know what is used as "docking point"
                    }
                }
                else if (partOfBucketTipToUseRightNow == PartOfBucketTipToUse.Middle)
                {
                    this.drawImageClass.bShowDiggingLength = true;
                    this.drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.LeftAndRight;
                    this.mainMenuForm.ex.Write_PartOfBucket(this.mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.LeftAndRight); //To let user know what is used as "docking point"
                }
                else
                {
                    this.drawImageClass.bShowDiggingLength = this.mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(23, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                    this.drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.Middle;
                    this.mainMenuForm.ex.Write_PartOfBucket(this.mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.Middle); //To let user know what is used as "docking point"
                }
            }
            else if (bSelectLine)
            {
                // In the two LineAndPoints modes, a tap selects the nearest line points and lines.
                // In the other modes it selects the nearest line and switches the background map
                // to match.
                if (digModeZalriViaGPS == DiggingModes_ZalriViaGPS.LandXML_LineAndPoints || digModeZalriViaGPS == DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
                {
                    this.drawImageClass.SelectNearestLinePointsAndLines(e.X, e.Y);
                }
                else
                {
                    this.drawImageClass.SelectNearestLine(e.X, e.Y);
                    this.drawImageClass.SetCurrentBackGroundMap();
                }
                drawImageClass.gpsGetInfo.ReDrawGround();
                this.DrawToScreen();
            }
            else if (bSelectPoint)
            {
                this.drawImageClass.SelectNearestPoint(e.X, e.Y);
                drawImageClass.gpsGetInfo.ReDrawGround();
                this.DrawToScreen();
            }
            else if (bCreateLine)
            {
                if (bFirstPointSelectedCreateLine == false)
                {
                    this.drawImageClass.SelectNearestPoint(e.X, e.Y);
                    this.ToDoWhenSelectFirstPointCreateLine();
                }
                else
                {
                    this.drawImageClass.SelectNearestPointForCreateLine(e.X, e.Y);
                    drawImageClass.gpsGetInfo.ReDrawGround();
                    this.DrawToScreen();
                }
            }
            else if (UsefulBoolMethods.InsideRectangle(e.X, e.Y, this.drawImageClass.OriginalBucketViewSize)) //If inside bucket view, change zoom
            {
                if (this.drawImageClass.bBigBucketView)
                {
                    this.drawImageClass.bBigBucketView = false;                    
                }
                else
                {
                    this.drawImageClass.bBigBucketView = true;
                }
                this.drawImageClass.bRecalcBucketView = true;
            }
            else //change view
            {
                // A tap anywhere else cycles 2D, 3D and TopView, the same as the view button.
                this.ToDoWhenChangingView();
            }

            // When the sensor status fields on mainMenuForm report that the sensor loop is not
            // running, or that startup verification is running or absent, the tap result is drawn
            // here at once. Otherwise it appears on a later drawing pass.
            if(this.mainMenuForm.bjornsSensorWhenNotStartup == BjornsSensorStatusWhenNotStartup.NotRunning 
                || this.mainMenuForm.bjornsSensorStartupStatus == BjornsSensorStartupStatusEnum.StartupVerificationRunning
                || this.mainMenuForm.bjornsSensorStartupStatus == BjornsSensorStartupStatusEnum.NoStartupVerification)
            {
                DrawToScreen();
            }
            
            this.Enabled = true;
        }

        /// <summary>
        /// True in any of the three selection modes. A press in those modes never pans or zooms,
        /// however long it lasts.
        /// </summary>
        private bool InSelectionWindow()
        {
            return this.bSelectLine || this.bSelectPoint || this.bCreateLine;
        }

        /// <summary>
        /// Redraws with the start point selected, then sets bFirstPointSelectedCreateLine so the
        /// next tap or list choice picks the end point. It clears the point selection flag on
        /// drawImageClass.
        /// </summary>
        public override void ToDoWhenSelectFirstPointCreateLine()
        {
            drawImageClass.gpsGetInfo.ReDrawGround();
            DrawToScreen();
            this.bFirstPointSelectedCreateLine = true;
            this.drawImageClass.bSelectPoint = false;
            return;
        }

        /// <summary>
        /// "Notify invoke" to check after new data has arrived.
        /// </summary>
        /// <param name="sender">Holds the data of the Zalrivia system</param>
        /// <param name="e">Holds the data of the Zalrivia system</param>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // The handler removes itself at once, so events that arrive while OnNewSensorData runs
            // do not queue more passes. OnNewSensorData attaches it again when it finishes, unless
            // a mode or closing has stopped that.
            if(mainMenuForm != null)
            {
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            // Cleared before the pass is queued. OnNewSensorData sets it back to true once its
            // work is done.
            this.mainMenuForm.bNewSensorData_ActionsFinished = false;
            ThreadPool.QueueUserWorkItem(new WaitCallback(OnNewSensorData));

            positionRightNow = drawImageClass.updateExcavator.GetRealBucketCoordinate();
            // A point is logged only when DistanceFromXY returns more than 5 since the last one.
            // The test is strict, so exactly 5 stores nothing, and a result of 5.4 stores the
            // point.
            if (dVector3.DistanceFromXY(positionRightNow, lastPointStored) > 5)
            {
                lastPointStored = positionRightNow;
                // lastPointStored moves whether or not logging has been started, which keeps the
                // spacing between stored points above 5. Points on this path always continue the
                // current line.
                if (this.startLoggingPressed)
                {
                    OnCoordinateStored(false);
                }
            }
        }
        /// <summary>
        /// Runs on the thread pool. It does the office check, the press hints, the redraw and the
        /// accuracy warning, and then attaches the sensor handler again. Every change to controls
        /// goes through Invoke.
        /// </summary>
        private void OnNewSensorData(object obj)
        {
            try
            {
                // While bDraw is false everything in this block is skipped, but the flags are
                // still set and the handler is still attached again below.
                if (bDraw)
                {
                    // The office check runs only when more than 300 have passed on
                    // checkIfNewFileAvailable, the same timer class whose limitZoom is in seconds,
                    // and the connection helper allows it. The
                    // HasZalriViaOfficeServerConnectionFailed flag set below feeds back into this
                    // test on the next pass.
                    if (this.checkIfNewFileAvailable.TimeElapsed() > 300 && UsefulBoolMethods.IsInternetConnectedAndZalriViaOfficeUsable(this.mainMenuForm.HasZalriViaOfficeServerConnectionFailed, this.mainMenuForm.UserHasSelectedNotToConnectToZalriViaOffice))
                    {
                        if(mainMenuForm.ZalriViaOfficeUserOK)
                        {
                            //Check if there is a new message
                            int old = MethodsDatabase.GetNumberOfNewMessagesForUsers(this.mainMenuForm.UserClass);
                            
                            // The using block disposes the connection after ShowNewMessages,
                            // whether or not it opened. The failure flag is written first and
                            // checked by the next interval test.
                            string cs = DatabaseOperationsZalriViaCloud.RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase;
                            using (SqlConnection conectionToUse = new SqlConnection(cs))
                            {
                                this.mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(conectionToUse);

                                SyncWithOfficeFromMachineControl.ShowNewMessages(this.mainMenuForm, this.mainMenuForm.UserClass, old, conectionToUse);
                            }
                        }

                        // The timer is reset even when ZalriViaOfficeUserOK is false. Without this
                        // the sync below would run on every sample instead of once per interval.
                        this.checkIfNewFileAvailable.ResetStartTime();                        
                        bool connectionBroken = false;
                        // The sync runs on every interval that passes, even when
                        // ZalriViaOfficeUserOK is false and no message check was done.
                        this.mainMenuForm.syncWithOffice.SyncWithZalriViaOfficeWhileInDiggingWindow(this.mainMenuForm.ProjectInformation, this, ref connectionBroken);
                    }
                    if (this.bFinishedDrawing) //Only draw if finished from earlier
                    {
                        // A press held longer than limitZoom (2) shows the "zoom" hint, but not in
                        // 2D, where zoom has no effect. A press held longer than limitMove (0.5)
                        // shows the "move" hint. These thresholds and the view check must match
                        // PictureBox_ZalriViaForm_MouseUp, or the hint shown differs from the
                        // action taken on release.
                        if (this.downLast && timerClass.TimeElapsed() > this.limitZoom && this.drawImageClass.typeOfViewEnumZalriViaGPSEnum != TypeOfViewEnumZalriViaGPSEnum.TwoD)
                        {
                            // The overlay is cleared, framed 5 px inside its edges, and given the
                            // hint text centred in it.
                            this.mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(this.timerGraphics, false);
                            this.mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(this.timerGraphics, new Rectangle(5, 5, this.timerBitmap.Width - 10, this.timerBitmap.Height - 10), false);
                            // deltaWidth and deltaHeight are the offsets that centre the text in
                            // the overlay bitmap. The same calculation is used for the move hint
                            // below.
                            float deltaWidth = DrawStringMethods.GetStringWidhtAdjustedToMiddle(this.timerGraphics, this.timerBitmap.Width, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), mainMenuForm.allTextStrings.Digging_Zoom);

                            float deltaHeight = DrawStringMethods.GetStringHeightAdjustedToMiddle(this.timerGraphics, timerBitmap.Height, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), mainMenuForm.allTextStrings.Digging_Zoom);

                            this.timerGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Zoom, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), deltaWidth, deltaHeight);

                            this.SetTimerPictureBox();
                        }
                        else if (this.downLast && timerClass.TimeElapsed() > this.limitMove)
                        {
                            this.mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(this.timerGraphics, false);
                            this.mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(this.timerGraphics, new Rectangle(5, 5, this.timerBitmap.Width - 10, this.timerBitmap.Height - 10), false);
                            float deltaWidth = DrawStringMethods.GetStringWidhtAdjustedToMiddle(this.timerGraphics, this.timerBitmap.Width, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), mainMenuForm.allTextStrings.Digging_MoveMachine);

                            float deltaHeight = DrawStringMethods.GetStringHeightAdjustedToMiddle(this.timerGraphics, timerBitmap.Height, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), mainMenuForm.allTextStrings.Digging_MoveMachine);

                            this.timerGraphics.DrawString(mainMenuForm.allTextStrings.Digging_MoveMachine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), deltaWidth, deltaHeight);

                            this.SetTimerPictureBox();
                        }

                        this.bFinishedDrawing = false; //Must be set so the code above works

                        // DrawToScreen goes through Invoke, so this worker thread waits until the
                        // UI thread has shown the frame.
                        this.DrawToScreen(); //everything but the menubuttons is drawn to the screen;
                        this.mainMenuForm.bWrite = false;

                        // Worked example: the counter starts at 0 and rises by one for each bad
                        // sample until it reaches 71. On the 72nd consecutive bad sample it is
                        // above 70, so it is pinned at 71 and the warning path runs. It then runs
                        // again on every further bad sample.
                        if (this.mainMenuForm.gpsInformation.InsufficientAccuracy && this.insufficientAccuracyCounter > insufficientAccuracyLimit)
                        {
                            this.insufficientAccuracyCounter = insufficientAccuracyLimit + 1;
                            this.ToDoWhenInsufficientAccuracy();
                            // The correction reconnect button is offered only for the ZalriVia
                            // GNSS receiver in CPOS mode, when the NTRIP client is not connected
                            // and the button has not already been pressed on this form.
                            if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS && 
                                this.mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == ZalriVia.Enums.CorrectionSignalSource.CPOS && 
                                this.ReconnectGPSNtripButtonPushed == false && 
                                this.mainMenuForm.GnssController.ntripClientStatus != NtripClientStatus.Connected)
                            {
                                this.SetReconnectButtonVisible();
                            }
                        }
                        else if (this.mainMenuForm.gpsInformation.InsufficientAccuracy)
                        {
                            this.insufficientAccuracyCounter++;
                        }
                        else
                        {
                            // A good sample ends the bad stretch. It resets the counter and clears
                            // previousInsufficient, so the next stretch triggers the status view
                            // again.
                            this.insufficientAccuracyCounter = 0;
                            this.previousInsufficient = false;
                        }
                    }
                }
                // Set before the handler is attached again, so the next event sees the previous
                // pass as finished.
                mainMenuForm.bNewSensorData_ActionsFinished = true;

                // No new subscription is made while GPS setup or closing has set bDoNotLogOnAgain,
                // or while selecting a line or point or creating a line. In those cases the map stays
                // frozen until the mode exits and attaches the handler itself.
                if (!this.bDoNotLogOnAgain && !bSelectLine && !bSelectPoint && !bCreateLine)
                {
                    // Sleep(0) gives up the rest of the time slice before the handler is attached
                    // again.
                    Thread.Sleep(0);
                    mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                }

                // This line is reached only if no exception was thrown. An
                // ObjectDisposedException, which comes when the form is disposed in the middle of
                // a pass, ends the pass without attaching the handler again.
                this.bFinishedDrawing = true;
            }
            catch (ObjectDisposedException e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Called from the worker thread, so it switches to the UI thread before showing the button
        /// and bringing it to the front.
        /// </summary>
        private void SetReconnectButtonVisible()
        {
            this.Invoke(new ThreadStart
                (delegate()
                    {
                        this.ReconnectGPSNtripButton.Visible = true;
                        this.ReconnectGPSNtripButton.BringToFront();
                    }
                )
               );
        }

        /// <summary>
        /// Called from the worker thread after the hint text is drawn into timerBitmap. It shows
        /// the overlay on the UI thread and refreshes it there.
        /// </summary>
        private void SetTimerPictureBox()
        {
            this.Invoke(new ThreadStart
                (delegate()
                    {
                        this.timerPictureBox.Visible = true;
                        this.timerPictureBox.BringToFront();
                        this.timerPictureBox.Refresh();
                    }
                )
               );
        }

        /// <summary>
        /// Acts at the start of each insufficient period: switches to the GPS status view, or
        /// shows its button if that view is open. previousInsufficient is set here and cleared
        /// when accuracy is sufficient again.
        /// </summary>
        private void ToDoWhenInsufficientAccuracy()
        {
            if (!previousInsufficient)
            {
                previousInsufficient = true;
                if (!this.gpsStatusMode)
                {
                    // With gpsStatusMode false, this switches to the GPS status view and then
                    // marks its button as pressed.
                    toDoWhenStatusButtonPressed();
                    this.GPSStatusButton.bButtonPressed = true;
                }
                else if(this.GPSStatusButton.Visible == false)
                {
                    // This runs from the worker thread, so showing the button is marshalled to the
                    // UI thread.
                    this.Invoke(new ThreadStart(
                        delegate() { this.GPSStatusButton.Visible = true; this.GPSStatusButton.Enabled = true; }
                    ));
                }
            }
        }

        /// <summary>
        /// Method to "cast" the bitmap to the screen.
        /// This is the only method called to change the Zalrivia display.
        /// </summary>
        public override void DrawToScreen()
        {
            // Every frame goes through here. ArgumentException and InvalidOperationException from
            // rendering or marshalling are swallowed, so a failed frame leaves the previous image
            // and the caller goes on.
            try
            {
                UpdateImage(this.drawImageClass.ReturnScreenBitmap());
                Thread.Sleep(0);
            }
            catch (ArgumentException e)
            {
                e.ToString();
            }
            catch (InvalidOperationException e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Does nothing before the first Paint. After that it assigns the bitmap and refreshes on
        /// the UI thread, and the calling thread waits until that has happened.
        /// </summary>
        private void UpdateImage(Bitmap bitmap)
        {
            if (this.paintCalled == true)
            {
                try
                {
                    this.Invoke
                        (
                            new ThreadStart
                                (
                                    delegate()
                                    {
                                        this.PictureBox_ZalriViaForm.Image = bitmap;
                                        this.PictureBox_ZalriViaForm.Refresh();
                                    }
                                )
                        );
                }
                catch (ObjectDisposedException e)
                {
                    e.ToString();
                }
            }
        }

        /// <summary>
        /// Here all the buttons are created.
        /// </summary>
        private void ButtonSettings()
        {
            // Creates every button of the form. Several buttons share a screen slot: ListButton
            // and WayPointButton, DeselectLineButton and ProjectInfoButton. The menu and mode
            // methods never make both members of such a pair visible together.
            this.ReconnectGPSNtripButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 3), CalriLio.PNGImageNamed.modem_earth(), AllTextStrings_NotNeedingTranslation.GPS_Ntrip);
            this.ReconnectGPSNtripButton.Visible = false;
            this.ReconnectGPSNtripButton.Pressed += new EventHandler(this.ReconnectGPSNtripButton_Pressed);

            //Demo buttons to move the position
            UpButton = mainMenuForm.gmc.buttonMet.MoveGPSDemoButton(this, "˄");
            // The four demo arrows are created here and placed in a cross below.
            DownButton = mainMenuForm.gmc.buttonMet.MoveGPSDemoButton(this, "˅");
            LeftButton = mainMenuForm.gmc.buttonMet.MoveGPSDemoButton(this, "<");
            RightButton  = mainMenuForm.gmc.buttonMet.MoveGPSDemoButton(this, ">");

            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            LeftButton.Pressed += new EventHandler(LeftButton_Pressed);
            RightButton.Pressed += new EventHandler(RightButton_Pressed);

            // Up is centred on the screen: half the screen width minus half its own width. For
            // example, a 640 px screen and an 80 px button put it at X 280. rectImage and Location
            // are kept equal.
            UpButton.rectImage = new Rectangle(UsefulMathMethods.GetHalf(mainMenuForm.ComputerScreenResolution.Width) - UsefulMathMethods.GetHalf(UpButton.Width), UpButton.Location.Y, UpButton.rectImage.Width, UpButton.rectImage.Height);
            UpButton.Location = new System.Drawing.Point(UsefulMathMethods.GetHalf(mainMenuForm.ComputerScreenResolution.Width) - UsefulMathMethods.GetHalf(UpButton.Width), UpButton.Location.Y);

            // Down sits two button heights below Up, which leaves one row between them for Left
            // and Right.
            DownButton.rectImage = new Rectangle(UpButton.Location.X, UpButton.Location.Y + 2 * UpButton.Height, UpButton.rectImage.Width, UpButton.rectImage.Height);
            DownButton.Location = new System.Drawing.Point(DownButton.rectImage.X, DownButton.rectImage.Y);

            // Left and Right sit one row below Up, one button width to either side. With the
            // example above, that puts them at X 200 and X 360.
            LeftButton.rectImage = new Rectangle(UpButton.Location.X - UpButton.Width, UpButton.Location.Y + UpButton.Height, LeftButton.rectImage.Width, LeftButton.rectImage.Height);
            LeftButton.Location = new System.Drawing.Point(UpButton.Location.X - UpButton.Width, UpButton.Location.Y + UpButton.Height);

            RightButton.rectImage = new Rectangle(UpButton.Location.X + UpButton.Width, UpButton.Location.Y + UpButton.Height, LeftButton.rectImage.Width, LeftButton.rectImage.Height);
            RightButton.Location = new System.Drawing.Point(UpButton.Location.X + UpButton.Width, UpButton.Location.Y + UpButton.Height);

            this.MenuOpenPicture = CalriLio.PNGImageNamed.MenuOpenArrow();
            this.MenuClosePicture = CalriLio.PNGImageNamed.MenuCloseArrow();

            this.MenuButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), MenuOpenPicture, mainMenuForm.allTextStrings.Digging_Menu);
            this.MenuButton.Pressed += new EventHandler(this.MenuButton_Pressed);

            //Menu View
            this.MeasureButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), CalriLio.PNGImageNamed.MeasuringTape(), mainMenuForm.allTextStrings.Digging_Measure);
            this.MeasureButton.Pressed += new EventHandler(this.MeasureButton_Pressed);

            // In string-line mode this button opens a line chooser. In every other mode it selects
            // lines on the background map, so the label follows the mode.
            switch (digModeZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                    this.SelectLineButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 4), CalriLio.PNGImageNamed.cube_molecule_view(), mainMenuForm.allTextStrings.Project_ChooseLine);
                    break;

                default:
                    this.SelectLineButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 4), CalriLio.PNGImageNamed.cube_molecule_view(), mainMenuForm.allTextStrings.BackGroundMap_BackGroundMap);
                    break;
            }

            this.SelectLineButton.Pressed += new EventHandler(this.SelectLineButton_Pressed);

            ListButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), CalriLio.PNGImageNamed.preferences(), "");
            ListButton.Pressed += new EventHandler(this.ListButton_Pressed);
            ListButton.Visible = false;

            MoveLineButton = this.mainMenuForm.gmc.buttonMet.GetRegularMoveLineButton(this.mainMenuForm, this);
            MoveLineButton.Pressed += new EventHandler(this.MoveLineButton_Pressed);

            this.SelectPointButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 5), CalriLio.PNGImageNamed.atom(), mainMenuForm.allTextStrings.Project_ChoosePoint);
            this.SelectPointButton.Pressed += new EventHandler(this.SelectPointButton_Pressed);

            this.CreateLineButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 4), CalriLio.PNGImageNamed.cube_molecule_add(), mainMenuForm.allTextStrings.BackGroundMap_NewBackGroundMap);
            this.CreateLineButton.Pressed += new EventHandler(this.CreateLineButton_Pressed);

            // The point buttons need a background map that contains points, except in the two
            // LineAndPoints modes, which always keep them. MenuButton_OpenButtons applies the same
            // rule.
            if (this.mainMenuForm.zalriViaBackGroundMapStruct.Length < 1 || !UsefulBoolMethods.BackGroundMapContainsPoint(this.mainMenuForm.zalriViaBackGroundMapStruct))
            {
                if (this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.LandXML_LineAndPoints && digModeZalriViaGPS != DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
                {
                    this.SelectPointButton.Visible = false;
                    this.CreateLineButton.Visible = false;
                }
            }

            // Without a background map, line selection has nothing to act on, except in
            // string-line mode, which uses its own chooser.
            if (this.mainMenuForm.zalriViaBackGroundMapStruct.Length < 1 && digModeZalriViaGPS != DiggingModes_ZalriViaGPS.Land_XML_StringLines)
            {
                SelectLineButton.Visible = false;
            }

            MoveLineButton.Visible = false;
            //Back Button
            MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            MainMenuButton.Pressed += new EventHandler(MainMenuButton_Pressed);

            this.WayPointButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), CalriLio.PNGImageNamed.compass(), this.mainMenuForm.allTextStrings.GPS_WayPoint);
            this.WayPointButton.Pressed += new EventHandler(this.WayPointButton_Pressed);

            this.AlignMapButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 4), CalriLio.PNGImageNamed.signpost(), this.mainMenuForm.allTextStrings.GPS_Align);
            this.AlignMapButton.Pressed += new EventHandler(this.AlignMapButton_Pressed);
            
            this.DeselectLineButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 5, 1), mainMenuForm.gmc.graphBitmapMet.GetPictureWithCross(CalriLio.PNGImageNamed.check_128x128()), "");
            this.DeselectLineButton.Pressed += new EventHandler(this.DeselectLineButton_Pressed);
            this.DeselectLineButton.Visible = false;

            this.ShortCutProjectsButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 3), CalriLio.PNGImageNamed.scroll(), mainMenuForm.allTextStrings.Project_ProjectFiles);
            this.ShortCutProjectsButton.Pressed += new EventHandler(this.ShortCutProjectsButton_Pressed);

            this.ShortCutCorrectionSourceButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 2), ZalriVia.Presentation.Components.ImageFileRetriever.GPS_128x128(), mainMenuForm.allTextStrings.Navigation_Setup);
            this.ShortCutCorrectionSourceButton.Pressed += new EventHandler(this.ShortCutCorrectionSourceButton_Pressed);
            // The correction source shortcut is only for the ZalriVia GNSS receiver.
            // MenuButton_OpenButtons applies the same rule.
            if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand != GNSSBrand.ZalriVia_GNSS)
            {
                this.ShortCutCorrectionSourceButton.Visible = false;
            }

            // The bucket button shows the current bucket seen from above, scaled to 128x128, with
            // the bucket text as its label.
            this.QuickBucketButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 3), UsefulBitmapMethods.GetBitmaipInSize(UsefulBitmapMethods.GetBucketSeenFromAbove(mainMenuForm), new Size(128, 128)), UsefulStringMethods.GetBucketText(mainMenuForm));
            this.QuickBucketButton.Pressed += new EventHandler(this.QuickBucketButton_Pressed);

            this.ViewButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), CalriLio.PNGImageNamed.view_next(), mainMenuForm.allTextStrings.Project_ThreeD);
            this.ViewButton.Pressed += new EventHandler(this.ViewButton_Pressed);

            this.PreferencesButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), CalriLio.PNGImageNamed.preferences(), this.mainMenuForm.allTextStrings.Navigation_Settings);
            this.PreferencesButton.Pressed += new EventHandler(this.PreferenceButton_Pressed);

            this.LogSystemButton = this.mainMenuForm.gmc.buttonMet.GetLogSystemButton(mainMenuForm, this, true);
            this.LogSystemButton.Pressed += new EventHandler(this.LogSystemButton_Pressed);

            this.VerifyButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 2), ZalriVia.Presentation.Components.ImageFileRetriever.Verify_128x128(), mainMenuForm.allTextStrings.Digging_TroubleShoot);
            this.VerifyButton.Pressed += new EventHandler(this.VerifyButton_Pressed);

            this.ProjectInfoButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 5, 1), CalriLio.PNGImageNamed.control_panel(), mainMenuForm.allTextStrings.Sensor_Status);
            this.ProjectInfoButton.Pressed += new EventHandler(this.ProjectInfoButton_Pressed);

            this.GPSStatusButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 5), ZalriVia.Presentation.Components.ImageFileRetriever.GPS_128x128(), mainMenuForm.allTextStrings.GPS_GPS);
            this.GPSStatusButton.Pressed += new EventHandler(this.GPSStatusButton_Pressed);

            this.QuickRefPointBucketButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 5), this.mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlaceWBorder(UsefulBitmapMethods.GetRegularBucketWidth(this.mainMenuForm), new Rectangle(0, 0, 128, 128), 5), mainMenuForm.allTextStrings.Digging_PartOfPucketTipWindow);
            this.QuickRefPointBucketButton.Pressed += new EventHandler(this.QuickRefPointBucketButton_Pressed);

            this.DiggingSettingsButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ZalriVia.Presentation.Components.ImageFileRetriever.worker_128x128(), mainMenuForm.allTextStrings.Digging_ChooseWork);
            this.DiggingSettingsButton.Pressed += new EventHandler(this.DiggingSettingsButton_Pressed);

            this.AutomaticStorageButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 1), CalriLio.PNGImageNamed.media_play(), mainMenuForm.allTextStrings.Digging_StorePoint);
            this.AutomaticStorageButton.Pressed += new EventHandler(this.AutomaticStorageButton_Pressed);

            this.ReferenceLengthButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 5), ZalriVia.Presentation.Components.ImageFileRetriever.RefLengthButton_128x128(), mainMenuForm.allTextStrings.Digging_ReferenceLength);
            this.ReferenceLengthButton.Pressed += new EventHandler(this.ReferenceLengthButton_Pressed);

            // Shown only in waypoint mode by OnlyOkButtonVisible. Both menu methods hide it.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        /// <summary>
        /// Like the other form-switching buttons, it opens the next form first and then closes this
        /// one through DisposeAndClose, which detaches the sensor handler.
        /// </summary>
        private void LogSystemButton_Pressed(object sender, EventArgs e)
        {
            LogNameForm logNameForm = new LogNameForm(this.mainMenuForm, LogNameForm.WhatToLog.SystemState);
            logNameForm.Visible = true;
            logNameForm.Activate();

            this.DisposeAndClose();
        }

        /// <summary>
        /// Acts only in line selection mode. In the LineAndPoints modes it only redraws, because
        /// the line and the map stay selected there.
        /// </summary>
        private void DeselectLineButton_Pressed(object sender, EventArgs e)
        {
            if (this.bSelectLine)
            {
                if (this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.LandXML_LineAndPoints && digModeZalriViaGPS != DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
                {
                    this.drawImageClass.DeSelectLine();
                    this.drawImageClass.SetCurrentBackGroundMap();
                }
                drawImageClass.gpsGetInfo.ReDrawGround();
                this.DrawToScreen();
            }
        }

        /// <summary>
        /// Gets the points sorted by distance from the bucket and opens the list. MethodToCall
        /// tells the list which completion to run. The default is the point-selection finish, which
        /// is kept when no mode flag matches.
        /// </summary>
        private void ListButton_Pressed(object sender, EventArgs e)
        {
            float[] floatArray = new float[0];
            int[][] intArray = new int[0][];
            string[] stringArray = new string[0];

            this.drawImageClass.gpsGetInfo.GetListSortedOnNearestPoint(drawImageClass.updateExcavator.BucketPositionGPS, out floatArray, out intArray, out stringArray);
            
            ShowPointListForm.MethodToCall whatToDoWhenSelectPointByList = ShowPointListForm.MethodToCall.SelectNearestPointFinish;

            if (this.bSelectPoint)
            {
                whatToDoWhenSelectPointByList = ShowPointListForm.MethodToCall.SelectNearestPointFinish;
            }
            else if (this.bCreateLine && !this.bFirstPointSelectedCreateLine)
            {
                whatToDoWhenSelectPointByList = ShowPointListForm.MethodToCall.ToDoWhenSelectFirstPointCreateLine;
            }
            else if (this.bCreateLine && this.bFirstPointSelectedCreateLine)
            {
                whatToDoWhenSelectPointByList = ShowPointListForm.MethodToCall.SelectNearestPointCreateLineFinish;
            }

            ShowPointListForm pointListForm = new ShowPointListForm(this, intArray, whatToDoWhenSelectPointByList, this.drawImageClass, stringArray);
            pointListForm.Visible = true;
            pointListForm.Activate();
        }

        /// <summary>
        /// Toggles the offset calculator. When shown, it gets the current fDistanceMoved of the
        /// measured line with 3 decimals. TextChanged is attached only while it is shown and
        /// removed on hide, so showing it again does not add a second handler.
        /// </summary>
        private void MoveLineButton_Pressed(object sender, EventArgs e)
        {
            if (bCalulatorShown)
            {
                this.calulator.SetInVisible();
                this.bCalulatorShown = false;
                this.SelectLineButton.Visible = true;
                this.calulator.TextChanged -= new Calculator.TextChangedEventHandler(calulator_TextChanged);

            }
            else
            {
                SelectLineButton.Visible = false;

                if (this.calulator == null)
                {
                    this.calulator = this.mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
                }
                else
                {
                    this.calulator.SetVisible();
                }
                this.calulator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.zalriViaBackGroundMapStruct[this.drawImageClass.gpsGetInfo.imapLineToMeasureAgainst].fDistanceMoved.ToString(), 3);
                this.calulator.TextChanged += new Calculator.TextChangedEventHandler(this.calulator_TextChanged);
                this.bCalulatorShown = true;
            }
        }

        private void calulator_TextChanged(object sender, System.EventArgs e)
        {
            this.Enabled = false;
            double fInMeters = 0;
            try
            {
                fInMeters = Convert.ToDouble(this.calulator.Text);
            }
            catch
            {
            }

            // The line is moved first, then the ground is rebuilt and drawn, with the form
            // disabled so that no tap lands in between.
            this.drawImageClass.gpsGetInfo.MoveCurrentLine(fInMeters);
            this.drawImageClass.gpsGetInfo.ReDrawGround();
            DrawToScreen();
            this.Enabled = true;
        }

        /// <summary>
        /// In demo mode, Right and Left change demoMoveGps.Y, and Up and Down change demoMoveGps.X,
        /// by 1 per press.
        /// </summary>
        private void RightButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.gpsInformation.demoMoveGps.Y += 1;
        }

        private void LeftButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.gpsInformation.demoMoveGps.Y -= 1;
        }

        private void DownButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.gpsInformation.demoMoveGps.X -= 1;
        }

        private void UpButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.gpsInformation.demoMoveGps.X += 1;
        }

        /// <summary>
        /// The bucket change form is opened before this form closes, so there is always a visible
        /// window.
        /// </summary>
        private void QuickBucketButton_Pressed(object sender, EventArgs e)
        {
            new QuickChangeBucketForm(this.mainMenuForm) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// The form is disabled first, so no other button can be pressed before the verify form
        /// opens and this one closes.
        /// </summary>
        private void VerifyButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            new VerifyGPSForm(this.mainMenuForm, false) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Sets the point that the dig length is measured from. The button is offered only when
        /// ShowDigLengthButton allows it.
        /// </summary>
        private void ReferenceLengthButton_Pressed(object sender, EventArgs e)
        {
            this.drawImageClass.updateExcavator.SetLengthReferencePoint();
        }

        /// <summary>
        /// Leaves waypoint mode by showing the normal menu state. The view stays as it was, so it
        /// remains TopView until the user changes it.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            this.MenuButton_CloseButtons(true);
            drawImageClass.isWaypointActive = false;
        }

        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens or closes the menu buttons
        /// </summary>
        private void MenuButton_Pressed(object sender, EventArgs e)
        {
            // DiggingSettingsButton becomes visible only in MenuButton_OpenButtons, so its
            // visibility shows whether the menu is open.
            if (!this.DiggingSettingsButton.Visible)
            {
                this.MenuButton_OpenButtons();
            }
            else
            {
                this.MenuButton_CloseButtons(true);
            }
        }

        /// <summary>
        /// Turns the GPS status view on and off
        /// </summary>
        private void GPSStatusButton_Pressed(object sender, EventArgs e)
        {
            this.toDoWhenStatusButtonPressed();
        }

        private void toDoWhenStatusButtonPressed()
        {
            if (this.gpsStatusMode)
            {
                this.Invoke(new ThreadStart
                        (
                            delegate()
                            {
                                this.MenuButton_CloseButtons(true);
                                gpsStatusMode = false;

                                this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = previousTypeOfView;
                            }
                        )
               );
            }
            else
            {
                this.ToDoIfSetToGPSStatusMode(); 
            }
        }

        private void ToDoIfSetToGPSStatusMode()
        {
            // The view is saved and switched on the calling thread, before the Invoke. The next
            // drawing pass can therefore show the status view even before the buttons change.
            previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
            this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.GPSStatus;
            this.Invoke(new ThreadStart
                (
                    delegate()
                    {
                        this.MenuButton_CloseButtons(false);
                        this.GPSStatusButton.Visible = true;
                        this.MenuButton.Visible = false;
                        gpsStatusMode = true;
                    }
                )
            );
        }

        private void ProjectInfoButton_Pressed(object sender, EventArgs e)
        {
            // Leaving restores the view saved on entry and brings back the normal buttons.
            // Entering hides all but this button and MenuButton, so the status page cannot be left
            // another way.
            if (this.projectInfoMode)
            {
                this.MenuButton_CloseButtons(true);
                this.projectInfoMode = false;

                this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = previousTypeOfView;
            }
            else
            {
                previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
                this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.ProjectStatus;
                this.MenuButton_CloseButtons(false);
                this.ProjectInfoButton.Visible = true;
                this.MenuButton.Visible = false;
                this.projectInfoMode = true;
            }
        }

        /// <summary>
        /// Entering forces 2D and the large bucket view, so the three tip points are big enough to
        /// tap. The previous view and bucket size are saved first. Leaving restores the size,
        /// recalculating only if it changed, and then the view.
        /// </summary>
        private void QuickRefPointBucketButton_Pressed(object sender, EventArgs e)
        {
            if (this.bQuickRefBucket)
            {
                this.MenuButton_CloseButtons(true);
                this.bQuickRefBucket = false;

                if (this.drawImageClass.bBigBucketView != this.bPrevoisBigBucket)
                {
                    this.drawImageClass.bBigBucketView = this.bPrevoisBigBucket;
                    this.drawImageClass.bRecalcBucketView = true;
                }
                this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = previousTypeOfView;
            }
            else
            {
                previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
                this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.TwoD;
                this.bPrevoisBigBucket = this.drawImageClass.bBigBucketView;
                if (!this.drawImageClass.bBigBucketView)
                {
                    this.drawImageClass.bBigBucketView = true;
                    this.drawImageClass.bRecalcBucketView = true;
                    this.drawImageClass.bBigBucketView = true;
                }

                this.MenuButton_CloseButtons(false);
                this.QuickRefPointBucketButton.Visible = true;
                this.MenuButton.Visible = false;
                this.bQuickRefBucket = true;
            }
        }

        private void PreferenceButton_Pressed(object sender, EventArgs e)
        {
            new PreferenceForm(this.mainMenuForm) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        private void WayPointButton_Pressed(object sender, EventArgs e)
        {
            new ChooseHowToSetWayPointForm(this.mainMenuForm) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        private void ShortCutProjectsButton_Pressed(object sender, EventArgs e)
        {
            new ProjectsForm(this.mainMenuForm, ZalriViaProjectsValues.ToReturnTo.DiggingForm) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        private void ShortCutCorrectionSourceButton_Pressed(object sender, EventArgs e)
        {
            new NavigationSetupForm(this.mainMenuForm, false, false, true) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Turns the map to the machine's compass angle: the TopView rotation, or the 3D look
        /// direction. In 2D and the status views nothing happens.
        /// </summary>
        private void AlignMapButton_Pressed(object sender, EventArgs e)
        {
            double compassAngle = this.drawImageClass.updateExcavator.AS.fCompassAngle;
            switch (drawImageClass.typeOfViewEnumZalriViaGPSEnum)
            {
                case TypeOfViewEnumZalriViaGPSEnum.TopView:
                    this.drawImageClass.gpsGetInfo.camClass.fTopViewRotation = (float)compassAngle;
                    this.drawImageClass.SetCameraVectorsTopView();
                    this.drawImageClass.gpsGetInfo.ReDrawGround();
                    DrawToScreen();
                    break;

                case TypeOfViewEnumZalriViaGPSEnum.ThreeD:
                    this.drawImageClass.gpsGetInfo.camClass.SetLookAtVector3D((float)compassAngle);
                    this.drawImageClass.SetCameraVectorsThreeD();
                    this.drawImageClass.gpsGetInfo.ReDrawGround();
                    DrawToScreen();
                    break;
            }
        }

        private void ViewButton_Pressed(object sender, EventArgs e)
        {
            this.ToDoWhenChangingView();
        }

        /// <summary>
        /// Cycles 2D to 3D, 3D to TopView and TopView back to 2D, and the button label names the
        /// next view. The GPS status and project status views return unchanged. Only the changes
        /// into 3D and TopView reset the camera.
        /// </summary>
        private void ToDoWhenChangingView()
        {
            switch (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum)
            {
                default:
                    return;

                case TypeOfViewEnumZalriViaGPSEnum.TwoD: //Activate 3D when 2D is used                        
                    this.ViewButton.ChangeText(mainMenuForm.allTextStrings.Digging_ShowTopView);
                    this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.ThreeD;
                    this.drawImageClass.ResetCameraVectors(false);
                    break;

                case TypeOfViewEnumZalriViaGPSEnum.ThreeD:
                    this.ViewButton.ChangeText("2D");
                    this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.TopView;
                    this.drawImageClass.ResetCameraVectors(false);
                    break;

                case TypeOfViewEnumZalriViaGPSEnum.TopView:
                    this.ViewButton.ChangeText("3D");
                    this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.TwoD;
                    break;
            }

        }

        private void DiggingSettingsButton_Pressed(object sender, EventArgs e)
        {
            new EnterProjectForm(this.mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, ZalriViaProjectsValues.ToReturnTo.EnterProject) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        private void MeasureButton_Pressed(object sender, EventArgs e)
        {
            if (this.bMeasureMode)
            {
                this.MenuButton_CloseButtons(true);
                this.drawImageClass.SetModeToNormalDigging();
                this.bMeasureMode = false;
            }
            else
            {
                this.MenuButton_CloseButtons(false);
                this.MeasureButton.Visible = true;
                this.MenuButton.Visible = false;
                this.drawImageClass.SetModeToMeasure();
                this.bMeasureMode = true;
            }
        }

        /// <summary>
        /// In string-line mode it opens the line chooser and closes this form, returning with the
        /// form still disabled. Otherwise it toggles line selection. Entering saves the display
        /// flags, detaches the sensor handler so the map holds still for tapping, and switches to
        /// TopView. Leaving reverses those steps.
        /// </summary>
        private void SelectLineButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            switch (digModeZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                    new ChooseLineStringLineForm(this.mainMenuForm, this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) { Visible = true }.Activate();
                    this.DisposeAndClose();
                    return;

                default:
                    if (bSelectLine)
                    {
                        this.deselectJustPressedIgonore = true;
                        this.SetShowToOriginalSettings();
                        this.bSelectLine = false;
                        this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = previousTypeOfView;
                        this.MenuButton_CloseButtons(true);
                        // bSelectLine was cleared above. Without this line nothing would attach
                        // the handler again, because OnNewSensorData does not attach it while a
                        // selection mode is active.
                        this.mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                        DeselectLineButton.Visible = false;
                    }
                    else
                    {
                        this.SetShowToFalse();

                        this.bSelectLine = true;
                        // A drawing pass already running sees bSelectLine as true and does not
                        // attach the handler again, so the map stays frozen.
                        this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                        previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;

                        this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.TopView;
                        this.MenuButton_CloseButtons(false);
                        this.SelectLineButton.Visible = true;
                        // Moving a line and deselecting apply only to background-map lines, so the
                        // LineAndPoints modes do not get these buttons.
                        if (this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.LandXML_LineAndPoints && this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
                        {
                            this.MoveLineButton.Visible = true;
                        }
                        this.MenuButton.Visible = false;
                        drawImageClass.gpsGetInfo.ReDrawGround();
                        this.DrawToScreen();
                        if (digModeZalriViaGPS == DiggingModes_ZalriViaGPS.LandXML_LineAndPoints || digModeZalriViaGPS == DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
                        {
                            DeselectLineButton.Visible = false;
                        }
                        else
                        {
                            DeselectLineButton.Visible = true;
                        }
                    }
                    break;
            }

            this.Enabled = true;
        }

        /// <summary>
        /// Toggles line creation in the same way as line selection: it saves and restores the
        /// display flags and view, and detaches and attaches the sensor handler again. The point
        /// list button is shown for picking points by name.
        /// </summary>
        private void CreateLineButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            if (bCreateLine)
            {
                this.deselectJustPressedIgonore = true;
                this.drawImageClass.bSelectPoint = false;
                this.bCreateLine = false;
                this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = this.previousTypeOfView;
                this.MenuButton_CloseButtons(true);
                this.mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                this.SetShowToOriginalSettings();
                this.ListButton.Visible = false;
            }
            else
            {
                this.SetShowToFalse();
                this.bCreateLine = true;
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
                this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.TopView;
                this.MenuButton_CloseButtons(false);
                this.CreateLineButton.Visible = true;
                this.MenuButton.Visible = false;
                this.drawImageClass.bSelectPoint = true;
                this.drawImageClass.gpsGetInfo.ReDrawGround();
                DrawToScreen();
                ListButton.Visible = true;
            }

            this.Enabled = true;
        }

        /// <summary>
        /// Saves five display flags and then hides them, so the TopView used for picking shows only
        /// the map. It also resets the create-line first-point flag. Calling it twice without a
        /// restore in between would save the hidden state.
        /// </summary>
        private void SetShowToFalse()
        {
            bPrevShowBucketView = drawImageClass.bShowBucketView;
            drawImageClass.bShowBucketView = false;

            bPrevShowDiggingLength = drawImageClass.bShowDiggingLength;
            drawImageClass.bShowDiggingLength = false;


            bPrevShowDigHeight = drawImageClass.bShowDiggingHeight;
            drawImageClass.bShowDiggingHeight = false;

            bPrevShowTopView = drawImageClass.bShowTopView;
            drawImageClass.bShowTopView = false;

            bPrevShowTrack = drawImageClass.bShowTargetArrow;
            drawImageClass.bShowTargetArrow = false;

            bFirstPointSelectedCreateLine = false;
        }

        /// <summary>
        /// Writes back the five flags saved by SetShowToFalse. It must run only after that method,
        /// or it restores stale values.
        /// </summary>
        private void SetShowToOriginalSettings()
        {
            this.drawImageClass.bShowBucketView = bPrevShowBucketView;
            this.drawImageClass.bShowDiggingLength = bPrevShowDiggingLength;
            this.drawImageClass.bShowDiggingHeight = bPrevShowDigHeight;
            this.drawImageClass.bShowTopView = bPrevShowTopView;
            this.drawImageClass.bShowTargetArrow = bPrevShowTrack;
        }

        /// <summary>
        /// Toggles point selection. Entering saves the display flags, detaches the sensor handler,
        /// switches to TopView and shows the point list. Leaving restores the flags, the view and
        /// the handler.
        /// </summary>
        private void SelectPointButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
           
            if (this.bSelectPoint)
            {
                this.deselectJustPressedIgonore = true;
                this.ListButton.Visible = false;
                this.SetShowToOriginalSettings();
                this.drawImageClass.bSelectPoint = false;
                this.bSelectPoint = false;
                this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = this.previousTypeOfView;
                this.MenuButton_CloseButtons(true);
                this.mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            else
            {
                this.SetShowToFalse();
                this.bSelectPoint = true;
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
                this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.TopView;
                this.MenuButton_CloseButtons(false);
                this.SelectPointButton.Visible = true;
                this.MenuButton.Visible = false;
                this.ListButton.Visible = true;
                this.drawImageClass.bSelectPoint = true;
                this.drawImageClass.gpsGetInfo.ReDrawGround();
                DrawToScreen();
            }

            this.Enabled = true;
        }

        /// <summary>
        /// Resumes the form: it refreshes the documentation state, allows the handler to be
        /// attached again, attaches it and shows the form through Invoke, so it can be called from
        /// another thread.
        /// </summary>
        public override void runDiggingForm()
        {
            this.drawImageClass.setDocumentationStruct();
            this.bDoNotLogOnAgain = false;
            this.drawImageClass.updateExcavator.bSkipSurfaceCheck = false;
            this.mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

            this.Invoke(new ThreadStart
                (
                    delegate()
                    {
                        this.Enabled = true;
                        Visible = true;
                        this.Activate();
                    }
                 )
                );
            
        }

        /// <summary>
        /// Turn logg on and off
        /// </summary>
        /// <param name="sender">Holds the data of the Zalrivia system</param>
        /// <param name="e">Holds the data of the Zalrivia system</param>
        private void AutomaticStorageButton_Pressed(object sender, EventArgs e)
        {
            // Stopping stores one last point while loggRunning is still true. Starting sets
            // loggRunning before storing, because OnCoordinateStored does nothing while it is
            // false. The first point of a run starts a new line number.
            this.startLoggingPressed = true;
            if (this.loggRunning)
            {
                OnCoordinateStored(false);
                this.loggRunning = false;
                AutomaticStorageButton.Image = CalriLio.PNGImageNamed.media_play();
            }
            else
            {
                this.loggRunning = true;
                OnCoordinateStored(true);
                AutomaticStorageButton.Image = CalriLio.PNGImageNamed.media_pause();
            }

        }

        /// <summary>
        /// Recalculates the machine, takes the bucket position and adds it to the display list. It
        /// then writes it to the documentation. It does nothing while logging is off.
        /// </summary>
        private void OnCoordinateStored(bool startNewLine)
        {
            if (this.loggRunning)
            {
                // Updates fBucketHeightComparedToDiggingHeight by ref. The height stored below is
                // read after this call.
                this.drawImageClass.updateExcavator.EquateExcavator(ref this.drawImageClass.fBucketHeightComparedToDiggingHeight, ref this.drawImageClass.heightOfBucketEnum, true);

                dVector3 v3Position = drawImageClass.updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 3);
                float docsHeightComparedToDiggingDepth = drawImageClass.fBucketHeightComparedToDiggingHeight;

                shortDocumentationStruct documentationStructLocal = new shortDocumentationStruct();
                documentationStructLocal.Line = true;

                documentationStructLocal.LineNumber = mainMenuForm.zalriViaProjectSettingsIO.ReadLineNumberDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
                // Axes are reordered to (Y, Z, X) after subtracting the offset. For example, a
                // position (X=100, Y=200, Z=5) with an offset of (90, 190, 0) gives a display
                // vector of (10, 5, 10).
                documentationStructLocal.Position = new Microsoft.WindowsMobile.DirectX.Vector3((float)(v3Position.Y - mainMenuForm.ValueToSubtractFromEverything.Y), (float)(v3Position.Z - mainMenuForm.ValueToSubtractFromEverything.Z), (float)(v3Position.X - mainMenuForm.ValueToSubtractFromEverything.X));
                documentationStructLocal.HeightOfBucket = docsHeightComparedToDiggingDepth;
                mainMenuForm.DocumentationStructForDisplaying.Add(documentationStructLocal);

                this.SetAndStoreDocumentationPoint(this.projectNameToUse, this.currentDocumentation, startNewLine); //To store when driving automatically
            }
        }


        /// <summary>
        /// Stores the coordinate in a folder for as-built documentation
        /// Is used when storing the point manually and when storing automatically
        /// </summary>
        public override void SetAndStoreDocumentationPoint(string sProjectNameIncoming, string sDocNameIncoming, bool startNewLine)
        {
            // The stored-point marker and the ReDrawPointsStored flag at the end tell the drawing
            // code to show the new point.
            this.drawImageClass.bShowPointStored = true;
            this.docStruct = new DocumentationStruct(); //Create a new struct for documentation
            this.docStruct.sCode = string.Empty;
            this.docStruct.Category = string.Empty;
            this.docStruct.sCalculationCode = string.Empty;
            this.docStruct.sRemark = string.Empty;

            this.docStruct.sTypeOfNmea = mainMenuForm.gmc.getStringsMethods.GetNMEAString(mainMenuForm.gpsInformation.GetNmeaFormat); //To show the user
            this.docStruct.sMachineUsed = mainMenuForm.ex.GetCurrentExcavatorName; //This is set when changing excavator
            this.docStruct.sBucketUsed = this.mainMenuForm.ex.ReadCurrentBucket(); //This is set when changing the bucket
            this.docStruct.sProjection = mainMenuForm.gpsInformation.positionSystemStruct.sProjection;
            this.docStruct.sHelmertTransformation = mainMenuForm.gpsInformation.positionSystemStruct.sHelmert;
            this.docStruct.sXYZShift = mainMenuForm.gpsInformation.positionSystemStruct.sXYZ;
            this.docStruct.sGeoide = mainMenuForm.gpsInformation.positionSystemStruct.sGeoid;

            // The bucket coordinate is taken again here, separately from the one
            // OnCoordinateStored took for the display list.
            this.docStruct.dBucketPos = drawImageClass.updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 3); //The digging depth
            this.docStruct.dateTimePointStored = System.DateTime.Now;
            this.docStruct.GPS_FixQuality = mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality);
            this.docStruct.Longitude = mainMenuForm.gpsInformation.Longitude;
            this.docStruct.Latitude = mainMenuForm.gpsInformation.Latitude;
            this.docStruct.EllipsoidalHeight = mainMenuForm.gpsInformation.HeightAboveWGS84.ToString();
            this.docStruct.NumberOfSatellites = mainMenuForm.gpsInformation.NumberOfSatellites;
            this.docStruct.TypeOfDocumentation = ClassDefinitions.CodeListClass.TypeOfDocumentation.Line;

            // A new line reads the stored line number, adds 1 and writes it back for the current
            // documentation. For example, 3 becomes 4. Otherwise the stored number is reused
            // unchanged.
            if (startNewLine)
            {
                this.docStruct.LineNumber = mainMenuForm.zalriViaProjectSettingsIO.ReadLineNumberDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, sDocNameIncoming) + 1;
                mainMenuForm.zalriViaProjectSettingsIO.WriteLineNumber(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject), this.docStruct.LineNumber);
            }
            else
            {
                this.docStruct.LineNumber = mainMenuForm.zalriViaProjectSettingsIO.ReadLineNumberDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, sDocNameIncoming);
            }

            // ORP format records GDOPAnt1. Every other format records the HDOP from COM1.
            switch (mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat)
            {
                case NMEAFormat.ORP:
                    this.docStruct.Dop = mainMenuForm.gpsInformation.GDOPAnt1;
                    break;

                default:
                    this.docStruct.Dop = mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP;
                    break;
            }

            this.docStruct.TimeSinceLastCorrection = mainMenuForm.gpsInformation.TimeInSecondsSinceLastDGPSUpdate;
            this.docStruct.ElevationMask = mainMenuForm.gpsInformation.positionSystemStruct.iElevationMask;
            this.docStruct.ProjectName = mainMenuForm.zalriViaProjectSettingsIO.CurrentProject;

            mainMenuForm.zalriViaProjectSettingsIO.WritePointDocumentation(sProjectNameIncoming, sDocNameIncoming, docStruct, drawImageClass.fBucketHeightComparedToDiggingHeight, mainMenuForm); //And store it

            this.drawImageClass.ReDrawPointsStored = true;
        }

        /// <summary>
        /// The main menu is made visible and enabled before this form closes, so control returns to
        /// it.
        /// </summary>
        private void MainMenuButton_Pressed(object sender, EventArgs e)
        {
            this.mainMenuForm.Visible = true;
            this.mainMenuForm.Activate();
            this.mainMenuForm.Enabled = true;
            this.DisposeAndClose();
        }

        /// <summary>
        /// bDoNotLogOnAgain is set first, so a drawing pass already running does not attach the
        /// sensor handler again. The handler is then detached, the button handlers removed and the
        /// buttons, bitmaps and drawImageClass disposed, before the form itself is closed and
        /// disposed.
        /// </summary>
        public override void DisposeAndClose()
        {
            this.bDoNotLogOnAgain = true;
            if(mainMenuForm!= null )
            {
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); //turn off the sensorstatushandler since the excavator can not digg without it
            }

            PictureBox_ZalriViaForm.MouseUp -= new MouseEventHandler(this.PictureBox_ZalriViaForm_MouseUp); //To look around
            PictureBox_ZalriViaForm.MouseDown -= new MouseEventHandler(this.PictureBox_ZalriViaForm_MouseDown); //To look around

            // Removing a delegate that is no longer subscribed does nothing in C#, so this second
            // removal has no effect if the first one already succeeded.
            if(mainMenuForm != null )
            {
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            // Every button handler is removed before the buttons are disposed, so a press cannot
            // reach this form during teardown.
            if(MenuButton != null ){
                this.MenuButton.Pressed -= new EventHandler(this.MenuButton_Pressed);}
            if (MeasureButton != null)  {this.MeasureButton.Pressed -= new EventHandler(this.MeasureButton_Pressed);}
            if(SelectLineButton != null ) {this.SelectLineButton.Pressed -= new EventHandler(this.SelectLineButton_Pressed);}
            if (DeselectLineButton != null) { this.DeselectLineButton.Pressed -= new EventHandler(this.DeselectLineButton_Pressed); }
            if(MoveLineButton != null) {this.MoveLineButton.Pressed -= new EventHandler(this.MoveLineButton_Pressed); }
            if(SelectPointButton != null) {this.SelectPointButton.Pressed -= new EventHandler(this.SelectPointButton_Pressed);}
            if (ListButton != null) {this.ListButton.Pressed -= new EventHandler(this.ListButton_Pressed);}
            if (CreateLineButton != null){this.CreateLineButton.Pressed -= new EventHandler(this.CreateLineButton_Pressed);}
            if(MainMenuButton != null) {this.MainMenuButton.Pressed -= new EventHandler(this.MainMenuButton_Pressed);}
            if(WayPointButton != null) {this.WayPointButton.Pressed -= new EventHandler(this.WayPointButton_Pressed);}
            if(AlignMapButton != null) {this.AlignMapButton.Pressed -= new EventHandler(this.AlignMapButton_Pressed);}
            if(ShortCutProjectsButton != null) {this.ShortCutProjectsButton.Pressed -= new EventHandler(this.ShortCutProjectsButton_Pressed);}
            if(ShortCutCorrectionSourceButton != null) {this.ShortCutCorrectionSourceButton.Pressed -= new EventHandler(this.ShortCutCorrectionSourceButton_Pressed);}
            if(QuickBucketButton != null) {this.QuickBucketButton.Pressed -= new EventHandler(this.QuickBucketButton_Pressed);}
            if(ViewButton != null) {this.ViewButton.Pressed -= new EventHandler(this.ViewButton_Pressed);}
            if(PreferencesButton != null) {this.PreferencesButton.Pressed -= new EventHandler(this.PreferenceButton_Pressed);}
            if(LogSystemButton != null) {this.LogSystemButton.Pressed -= new EventHandler(this.LogSystemButton_Pressed);}
            if(VerifyButton != null) {this.VerifyButton.Pressed -= new EventHandler(this.VerifyButton_Pressed);}
            if(ProjectInfoButton != null) {this.ProjectInfoButton.Pressed -= new EventHandler(this.ProjectInfoButton_Pressed);}
            if(GPSStatusButton != null) {this.GPSStatusButton.Pressed -= new EventHandler(this.GPSStatusButton_Pressed);}
            if(this.QuickRefPointBucketButton != null) {this.QuickRefPointBucketButton.Pressed -= new EventHandler(this.QuickRefPointBucketButton_Pressed);}
            if(DiggingSettingsButton != null) {this.DiggingSettingsButton.Pressed -= new EventHandler(this.DiggingSettingsButton_Pressed);}
            if(AutomaticStorageButton != null) {this.AutomaticStorageButton.Pressed -= new EventHandler(this.AutomaticStorageButton_Pressed);}            
            if(ReferenceLengthButton != null) {this.ReferenceLengthButton.Pressed -= new EventHandler(this.ReferenceLengthButton_Pressed);}
            if (OKButton != null) { this.OKButton.Pressed -= new EventHandler(this.OKButton_Pressed); }


            if(this.MenuButton != null) {this.MenuButton.Dispose();}
            if(this.MainMenuButton != null) {this.MainMenuButton.Dispose();}
            if(this.DiggingSettingsButton != null) {this.DiggingSettingsButton.Dispose();}         
            if(this.PreferencesButton != null) {this.PreferencesButton.Dispose();}
            if(this.LogSystemButton != null) {this.LogSystemButton.Dispose();}
            if(this.VerifyButton != null) {this.VerifyButton.Dispose();}
            if(this.ViewButton != null) {this.ViewButton.Dispose();}
            if(this.WayPointButton != null) {this.WayPointButton.Dispose();}
            if(this.AlignMapButton != null) {this.AlignMapButton.Dispose();}
            if(this.ShortCutProjectsButton != null) {this.ShortCutProjectsButton.Dispose();}
            if(this.ShortCutCorrectionSourceButton != null) {this.ShortCutCorrectionSourceButton.Dispose();}
            if(this.QuickBucketButton != null) {this.QuickBucketButton.Dispose();}
            if(this.GPSStatusButton != null) {this.GPSStatusButton.Dispose();}
            if(this.ProjectInfoButton != null) {this.ProjectInfoButton.Dispose();}
            if(this.QuickRefPointBucketButton != null) {this.QuickRefPointBucketButton.Dispose();}
            if(MeasureButton != null) {MeasureButton.Dispose();}
            if(SelectLineButton != null) {SelectLineButton.Dispose();}
            if (DeselectLineButton != null) { this.DeselectLineButton.Dispose(); }
            if(MoveLineButton != null) {MoveLineButton.Dispose();}
            if(SelectPointButton != null) {SelectPointButton.Dispose();}
            if(ListButton != null) {this.ListButton.Dispose();}
            if(CreateLineButton != null) {CreateLineButton.Dispose();}
            if (this.AutomaticStorageButton != null) { this.AutomaticStorageButton.Dispose(); }
            if (OKButton != null) { this.OKButton.Dispose(); }
            if(this.ReferenceLengthButton != null) {this.ReferenceLengthButton.Dispose();}
            if(this.MenuOpenPicture != null) {this.MenuOpenPicture.Dispose();}
            if(this.MenuClosePicture != null) {this.MenuClosePicture.Dispose();}
            if(drawImageClass != null) { drawImageClass.Dispose(); }

            // The form itself is closed and disposed last, after everything it owned has been
            // released.
            UseFulDisposeMethods.CloseAndDispose(this); 
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        /// <summary>
        /// Used to close all alle buttons, except the most crucial ones
        /// </summary>
        private void MenuButton_CloseButtons(bool normalOperation)
        {
            // Only the Regular colour swaps in the open-arrow image. Dark and Darker keep the
            // current image.
            switch(mainMenuForm.colorToSHow)
            {
                case ColorToShow.Regular:
                    this.MenuButton.Image = MenuOpenPicture;
                    break;
                case ColorToShow.Dark:
                    break;
                case ColorToShow.Darker:
                    break;
            }
                        
            // normalOperation false is used when a mode is entered. The store button then stays
            // hidden, and the caller shows the one button that controls the mode.
            this.MainMenuButton.Visible = false;
            this.MenuButton.Visible = true;

            this.DiggingSettingsButton.Visible = false;


            this.MenuButton.ButtonPressed = false;

            this.MeasureButton.Visible = false;
            this.SelectLineButton.Visible = false;
            this.ListButton.Visible = false;
            this.MoveLineButton.Visible = false;
            this.SelectPointButton.Visible = false;
            this.CreateLineButton.Visible = false;

            //Move screen
            UpButton.Visible = false;
            DownButton.Visible = false;
            RightButton.Visible = false;
            LeftButton.Visible = false;

            
            // The store button is shown only when the machine setting allows it and the menu is
            // closing normally.
            if (this.mainMenuForm.ex.ReadShowStoreButton() && normalOperation != false)
            {
                this.AutomaticStorageButton.Visible = true;
            }
            else
            {
                this.AutomaticStorageButton.Visible = false;
            }

            this.ReferenceLengthButton.Visible = false;
            this.PreferencesButton.Visible = false;
            this.LogSystemButton.Visible = false;
            this.VerifyButton.Visible = false;
            this.ViewButton.Visible = false;
            this.WayPointButton.Visible = false;
            this.AlignMapButton.Visible = false;
            this.ShortCutProjectsButton.Visible = false;
            this.ShortCutCorrectionSourceButton.Visible = false;
            this.QuickBucketButton.Visible = false;
            this.ProjectInfoButton.Visible = false;
            this.GPSStatusButton.Visible = false;
            this.QuickRefPointBucketButton.Visible = false;
            OKButton.Visible = false;
        }

        /// <summary>
        /// Used to open the menu buttons
        /// </summary>
        private void MenuButton_OpenButtons()
        {
            // The open menu shows the close arrow, but only for the Regular colour, like
            // MenuButton_CloseButtons.
            switch (mainMenuForm.colorToSHow)
            {
                case ColorToShow.Regular:
                    this.MenuButton.Image = MenuClosePicture;
                    break;
                case ColorToShow.Dark:
                    break;
                case ColorToShow.Darker:
                    break;
            }

            

            this.MainMenuButton.Visible = true;
            this.MenuButton.Visible = true;

            // The demo arrows appear only in demo or 2D mode.
            if (UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum))
            {
                UpButton.Visible = true;
                DownButton.Visible = true;
                RightButton.Visible = true;
                LeftButton.Visible = true;
            }

            this.DiggingSettingsButton.Visible = true;

            this.MenuButton.ButtonPressed = true;

            this.MeasureButton.Visible = true;
            this.SelectLineButton.Visible = true;
            this.MoveLineButton.Visible = false;
            this.ListButton.Visible = false;

            // Applies the same rules as ButtonSettings. Line buttons need a background map, except
            // in string-line mode. Point buttons need a map with points, except in the
            // LineAndPoints modes.
            if (this.mainMenuForm.zalriViaBackGroundMapStruct.Length < 1 && digModeZalriViaGPS != DiggingModes_ZalriViaGPS.Land_XML_StringLines)
            {
                this.MoveLineButton.Visible = false;
                this.SelectLineButton.Visible = false;
            }

            this.SelectPointButton.Visible = true;
            this.CreateLineButton.Visible = true;
            this.ListButton.Visible = false;
            if (this.mainMenuForm.zalriViaBackGroundMapStruct.Length < 1 || !UsefulBoolMethods.BackGroundMapContainsPoint(this.mainMenuForm.zalriViaBackGroundMapStruct))
            {
                if (digModeZalriViaGPS != DiggingModes_ZalriViaGPS.LandXML_LineAndPoints && digModeZalriViaGPS != DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
                {
                    this.SelectPointButton.Visible = false;
                    this.CreateLineButton.Visible = false;
                }
            }

            this.AutomaticStorageButton.Visible = true;

            this.ViewButton.Visible = true;

            // The reference length button is shown only when ShowDigLengthButton returns true for
            // the current display flag and bucket tip part.
            if (UsefulBoolMethods.ShowDigLengthButton(this.drawImageClass.bShowDiggingLength, this.drawImageClass.updateExcavator.partOfBucketTipToUse))
            {
                this.ReferenceLengthButton.Visible = true;
            }

            this.WayPointButton.Visible = true;
            this.AlignMapButton.Visible = true;

            this.ShortCutProjectsButton.Visible = true;
            if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
            {
                this.ShortCutCorrectionSourceButton.Visible = true;
            }
            this.QuickBucketButton.Visible = true;

            this.PreferencesButton.Visible = true;
            if (this.mainMenuForm.ShowLogButtonInDiggingWindow)
            {
                this.LogSystemButton.Visible = true;
            }
            this.VerifyButton.Visible = true;

            this.GPSStatusButton.Visible = true;
            this.ProjectInfoButton.Visible = true;
            this.QuickRefPointBucketButton.Visible = true;
            // OK belongs to waypoint mode only, so opening the menu always hides it.
            OKButton.Visible = false;
        }

        /// <summary>
        /// Used to close all alle buttons, except OKbutton
        /// </summary>
        private void OnlyOkButtonVisible()
        {
            // Hides every menu, mode and demo button. The OK button, shown last, is then the only
            // way back to the normal menu.
            this.MainMenuButton.Visible = false;
            this.MenuButton.Visible = false;

            this.DiggingSettingsButton.Visible = false;

            this.MenuButton.ButtonPressed = false;

            this.MeasureButton.Visible = false;
            this.ListButton.Visible = false;
            this.SelectLineButton.Visible = false;
            this.MoveLineButton.Visible = false;
            this.SelectPointButton.Visible = false;
            this.CreateLineButton.Visible = false;
            this.ReferenceLengthButton.Visible = false;

            this.AutomaticStorageButton.Visible = false;

            this.ViewButton.Visible = false;
            this.WayPointButton.Visible = false;
            this.AlignMapButton.Visible = false;

            this.ShortCutProjectsButton.Visible = false;
            this.ShortCutCorrectionSourceButton.Visible = false;
            this.QuickBucketButton.Visible = false;
            this.PreferencesButton.Visible = false;
            this.LogSystemButton.Visible = false;
            this.VerifyButton.Visible = false;
            this.ProjectInfoButton.Visible = false;
            this.GPSStatusButton.Visible = false;
            this.QuickRefPointBucketButton.Visible = false;

            //Move window
            this.UpButton.Visible = false;
            this.DownButton.Visible = false;
            this.RightButton.Visible = false;
            this.LeftButton.Visible = false;

            this.OKButton.Visible = true;
        }

        private void UpButton_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Moves the demo position one step on Y and gives focus back to the picture box.
        /// </summary>
        private void LeftButton_Click(object sender, EventArgs e)
        {
            mainMenuForm.gpsInformation.demoMoveGps.Y -= 1;
            this.PictureBox_ZalriViaForm.Focus();
        }

        private void RightButton_Click(object sender, EventArgs e)
        {
            mainMenuForm.gpsInformation.demoMoveGps.Y += 1;
            this.PictureBox_ZalriViaForm.Focus();
        }

        private void DownButton_Click(object sender, EventArgs e)
        {
            mainMenuForm.gpsInformation.demoMoveGps.X -= 1;
            this.PictureBox_ZalriViaForm.Focus();
        }
    }
}
