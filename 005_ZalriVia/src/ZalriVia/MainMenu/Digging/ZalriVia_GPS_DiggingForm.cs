/*
 * Runs the live GPS digging screen: it draws the machine and ground from sensor updates, drives a
 * beeper by bucket height, and switches between view and selection modes through a grid of
 * on-screen buttons. Each NewSensorData event unsubscribes its handler, then either shows the
 * benchmark reminder on the UI thread or queues OnNewSensorData on the thread pool. That pass may
 * start a background office sync, draws once, tracks GPS accuracy and then subscribes the handler
 * again unless bDoNotLogOnAgain or a selection mode holds the feed off. Drawing from worker
 * threads reaches the picture box through Invoke, and the first subscription waits for the first
 * Paint. A Windows Forms timer toggles the RTS line of a COM1 serial port to pulse the beeper.
 * Leaving the form goes through DisposeAndClose, which stops the timer, closes the port, unhooks
 * the feed and every button handler, and disposes the buttons and drawing objects.
 */
using NMEAFormat = ZalriVia.Enums.NMEAFormat;
using GNSSBrand = TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Digging.DiggingSettings;
using TorlaLin.Forms.Digging.Documentation;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.GNSS.StoreCoordinates;
using TorlaLin.Forms.Sensor;
using TorlaLin.Forms.Settings.BucketSettings;
using ZalriVia.Business.Kinematics;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.HelpClasses;
using TorlaLin.Text;
using TorlaLin.Enums;
namespace ZalriVia.MainMenu.Digging {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO.Ports;
    using System.Threading;
    using System.Windows.Forms;
    using ZalriVia.DatabaseOperationsZalriViaCloud;
    using ZalriVia.DrawingClasses;
    using ZalriVia.DrawingClasses.GPS_Classes;
    using ZalriVia.GnssPositioning;
    using ZalriVia.GraphicClasses;
    using ZalriVia.GraphicClasses.NewGraphicClasses;
    using ZalriVia.MainMenu;
	using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
	using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
	using ZalriVia.MainMenu.Settings.Hardware.GPS;
	using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap;
	using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation;
	using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.NewDocumentation;
	using ZalriVia.MainMenu.ZalriVia_GPS_Digging.WayPoint;
	using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
	using ZalriVia.MainMenu.Settings.BucketSettings;
	using ZalriVia.MainMenu.SharedFormsDiggingWindows;
	using ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests;
	using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
	using ZalriVia.Sensor.SerialPortIO;
	using CalriLio;
	using RentaDex.TimeDP;
	using HardwareMethods;
	using Microsoft.WindowsMobile.DirectX;

	/// <summary>
	/// Digging window for GPS machine control. mainMenuForm holds the shared state: the sensor
	/// feed, GPS information, project settings and screen resolution. drawImageClass builds every
	/// frame and holds the camera and bucket state. This form turns touches, keys, button presses
	/// and sensor events into calls on those two objects and into changes of which buttons are
	/// visible.
	/// </summary>
	internal class ZalriVia_GPS_DiggingForm: global::ZalriVia.Forms.DiggingFormBase {
		#region declarations

		/// <summary>
		/// The accuracy counter must exceed this value before the form reacts. It starts at 0 and
		/// goes up by one for each insufficient pass, so it reaches 71 after 71 passes, and the
		/// 72nd consecutive insufficient pass is the first to switch to GPS status.
		/// </summary>
		private const int insufficientAccuracyLimit = 70;

		/// <summary>
		/// Hidden when created. SetReconnectButtonVisible shows it from a worker pass, and it is
		/// hidden again as soon as it is pressed.
		/// </summary>
		private PictureBoxButton ReconnectGPSNtripButton;
		/// <summary>
		/// Each tick calls the beeper logic, so the interval sets the pulse rate. It starts at 10
		/// ms, and MakeSound changes it to 50 or 100 ms depending on the reason for the sound.
		/// </summary>
		private System.Windows.Forms.Timer windowsFormsTimer;
		private PictureBoxButton AutomaticStorageButton;
		private PictureBoxButton LastInfoButton;

		/// <summary>
		/// False until AddControlsAndCreateObjects has built every object. Until then
		/// OnNewSensorData skips the sync and drawing work and only resubscribes.
		/// </summary>
		private bool bDraw;

		/// <summary>
		/// Read once in the constructor. It decides the label and action of the select-line button,
		/// and whether line selection also picks points.
		/// </summary>
		private DiggingModes_ZalriViaGPS digModeZalriViaGPS;
		private SoundSetting soundSettingEnum;

		private MenuPictureBoxButton MenuButton;
		private PictureBoxButton MainMenuButton;
		private PictureBoxButton DiggingSettingsButton;
		private PictureBoxButton VerifyButton;
		private PictureBoxButton PreferencesButton;
		private PictureBoxButton LogSystemButton;
		private PictureBoxButton ViewButton;
		private PictureBoxButton WayPointButton;
		private PictureBoxButton DXFLayerButton;
		private PictureBoxButton AlignMapButton;
		private PictureBoxButton CloseButton;
		private PictureBoxButton ZoomPlussButton;
		private PictureBoxButton FactorySettingsButton;
		private PictureBoxButton ZoomMinusButton;
		private PictureBoxButton ShortCutProjectsButton;
		private PictureBoxButton ShortCutCorrectionSourceButton;

		private Bitmap MenuOpenPicture;
		private Bitmap MenuClosePicture;

		/// <summary>
		/// Mode buttons. Pressing one enters its mode, hides the rest of the menu and leaves only
		/// that button showing. A second press closes the menu and restores the view kept in
		/// previousTypeOfView.
		/// </summary>
		private MenuPictureBoxButton ProjectInfoButton;
		private MenuPictureBoxButton GPSStatusButton;
		private MenuPictureBoxButton QuickRefPointBucketButton;
		private MenuPictureBoxButton MeasureButton;
		private MenuPictureBoxButton SelectLineButton;
		private MenuPictureBoxButton MoveLineButton;
		private MenuPictureBoxButton SelectPointButton;
		private MenuPictureBoxButton CreateLineButton;
		private PictureBoxButton StorePointButton;
		private PictureBoxButton DeselectLineButton;
		private PictureBoxButton OKButton;

		/// <summary>
		/// While true, the beeper logic drops RTS and returns before the sound setting is checked.
		/// </summary>
		private bool bMeasureMode;

		private bool projectInfoMode;
		private bool gpsStatusMode;

		private PictureBoxButton ReferenceLengthButton;
		private PictureBoxButton QuickBucketButton;
		private PictureBoxButton ListButton;

		private PictureBoxButton UpButton;
		private PictureBoxButton DownButton;
		private PictureBoxButton LeftButton;
		private PictureBoxButton RightButton;

		/// <summary>
		/// Filled fresh by each call to SetAndStoreDocumentationPoint and then handed to the
		/// project settings writer.
		/// </summary>
		internal DocumentationStruct docStruct;
		/// <summary>
		/// Set from the constructor. When true the form opens in MapView, marks the waypoint as
		/// active in drawImageClass and shows only the OK button.
		/// </summary>
		private bool bWayPointActive;
		
		/// <summary>
		/// Counts consecutive sensor passes with insufficient accuracy. It is reset to 0 on the
		/// first good pass and held at insufficientAccuracyLimit + 1 once the limit has been
		/// passed.
		/// </summary>
		private int insufficientAccuracyCounter;

		/// <summary>
		/// While true, the sensor handlers do not subscribe themselves again. It is set by the GPS
		/// reset, the camera-turn mode, the documentation hand-off and DisposeAndClose. The zoom
		/// buttons also read it: while it is set they redraw at once, because no sensor pass will
		/// do it.
		/// </summary>
		private bool bDoNotLogOnAgain;
		/// <summary>
		/// Measures how long the finger stays down on the drawing area. The elapsed value, compared
		/// with limitMove and limitZoom, separates a tap from a pan and from a zoom.
		/// </summary>
		TimerClass timerClass;
		private ZalriVia.Business.Entities.CodeList.TypeOfDocumentation typeOfDocumentation;
		/// <summary>
		/// True only when the current project has more than one DXF layer, that is, an array of
		/// length 2 or more. The open menu shows the layer button only then.
		/// </summary>
		private bool showDXFLayerButton;
		/// <summary>
		/// Times the gap between background office syncs. It is reset each time a sync is due,
		/// whether or not a new sync thread actually starts.
		/// </summary>
		private TimerClass checkIfNewFileAvailable = new TimerClass();

		/// <summary>
		/// Cleared while OnNewSensorData draws and set again at the end of the pass, so a second
		/// pass that overlaps skips drawing instead of rendering at the same time.
		/// </summary>
		private bool bFinishedDrawing = true;

		/// <summary>
		/// Press-length thresholds in TimerClass units. A release held longer than limitMove pans
		/// the view. Held longer than limitZoom it zooms instead, except in TwoD, where the zoom
		/// branch is skipped and the press still pans. So 1 unit pans, and 3 units zoom in TopView
		/// but pan in TwoD.
		/// </summary>
		private double limitMove = .5;
		private double limitZoom = 2;
		private bool stopKeyDown;

		/// <summary>
		/// Demo offset added per arrow step. It is 1 for a fresh press and becomes 5 once the
		/// key-repeat loop has run long enough.
		/// </summary>
		private double stepToTake = 1;

		/// <summary>
		/// Starts as Keys.A so that the repeat loop matches no arrow case until a real arrow key
		/// has been stored.
		/// </summary>
		private System.Windows.Forms.KeyEventArgs lastKey = new KeyEventArgs(Keys.A);

		/// <summary>
		/// Set only after COM1 has opened. Timer ticks do nothing while it is false.
		/// </summary>
		private bool beeperOK;

		/// <summary>
		/// Once the operator has pressed the NTRIP reconnect button, the button is not offered
		/// again for the life of this form.
		/// </summary>
		private bool ReconnectGPSNtripButtonPushed;

		/// <summary>
		/// A single slot shared by every mode that switches the view (GPS status, project info,
		/// quick bucket reference, line and point selection, line creation). Leaving the mode
		/// restores the view from this slot.
		/// </summary>
		private DrawImageClass.TypeOfViewEnumZalriViaGPSEnum previousTypeOfView;
		private bool bSelectLine;
		private bool bSelectPoint;
		private bool bCreateLine;
		/// <summary>
		/// On MouseDown it holds the press position. MouseUp overwrites it with the drag offset,
		/// release minus press, before computing the pan or zoom.
		/// </summary>
		private Point pMouseDownPoint;
		private System.ComponentModel.IContainer components;

		#endregion

		/// <summary>
		/// Stores the main menu and waypoint flag and loads the window colour before the controls
		/// are built. The digging mode and the DXF layer flag are read before
		/// AddControlsAndCreateObjects, because ButtonSettings and the menu methods depend on both.
		/// </summary>
		internal ZalriVia_GPS_DiggingForm(MainMenuForm mainMenuFormIncoming, bool bWayPointActiveIncoming) {
			mainMenuForm = mainMenuFormIncoming;
			mainMenuForm.colorToSHow = mainMenuForm.ex.Read_DiggingWindowColor(mainMenuForm.ex.GetCurrentExcavatorName);
			bWayPointActive = bWayPointActiveIncoming;

			InitializeComponent();

			digModeZalriViaGPS = mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
			showDXFLayerButton =mainMenuForm.zalriViaProjectSettingsIO.ReadDXFLayer(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject).Length > 1;
			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Key-repeat loop run on a pool thread. It repeats the stored arrow's step every 500 ms
		/// until KeyUp sets stopKeyDown. Because of the ctr &lt; 1 test, it always runs at least
		/// one pass, so even a quick tap moves twice: once from KeyDown and once here. ctr is
		/// checked before it is incremented, so the 12th pass and all later passes, about 5.5 s
		/// into the hold, use a step of 5.
		/// </summary>
		private void AfterKeyDown(object obj) {
			int ctr = 0;
			while (!stopKeyDown || ctr < 1) {
				if (ctr > 10) {
					stepToTake = 5;
				}
				ctr++;
				switch (lastKey.KeyCode) {
					case Keys.Right:
						this.RightButton_Pressed(this, new EventArgs());
						break;
					case Keys.Left:
						this.LeftButton_Pressed(this, new EventArgs());
						break;
					case Keys.Up:
						this.UpButton_Pressed(this, new EventArgs());
						break;
					case Keys.Down:
						this.DownButton_Pressed(this, new EventArgs());
						break;
				}
				Thread.Sleep(500);
			}
		}

		/// <summary>
		/// Ends the loop started by ZalriVia_GPS_DiggingForm_KeyDown and brings the step back to 1.
		/// The loop can still make one more pass that is already sleeping.
		/// </summary>
		private void ZalriVia_GPS_DiggingForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			stepToTake = 1;
			stopKeyDown = true;
		}
		
		/// <summary>
		/// For each arrow key, the demo position moves one step at once and a new repeat loop is
		/// queued. A press of any other key only clears stopKeyDown and replaces lastKey.
		/// </summary>
		private void ZalriVia_GPS_DiggingForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Cleared before the loop is queued, so the loop cannot see a stale true from the
			// previous KeyUp and quit early.
			stopKeyDown = false;
			lastKey = e;
			switch (e.KeyCode)
			{
				case Keys.Right:
					this.RightButton_Pressed(this, new EventArgs());
					ThreadPool.QueueUserWorkItem(new WaitCallback(AfterKeyDown));
					break;
				case Keys.Left:
					this.LeftButton_Pressed(this, new EventArgs());
					ThreadPool.QueueUserWorkItem(new WaitCallback(AfterKeyDown));
					break;
				case Keys.Up:
					this.UpButton_Pressed(this, new EventArgs());
					ThreadPool.QueueUserWorkItem(new WaitCallback(AfterKeyDown));
					break;
				case Keys.Down:
					this.DownButton_Pressed(this, new EventArgs());
					ThreadPool.QueueUserWorkItem(new WaitCallback(AfterKeyDown));
					break;
			}
		}

		/// <summary>
		/// Reads shared digging setting 19 as text and compares it with the enum names. Any text
		/// that matches none of the three sound names, including an empty string, gives NoSound.
		/// </summary>
		private void SetSoundSettings() {
			string temp = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(19, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
			if (temp == SoundSetting.SoundWhenBelowTarget.ToString()) {
				soundSettingEnum = SoundSetting.SoundWhenBelowTarget;
			} else if (SoundSetting.SoundBothBelowAndOn.ToString() == temp) {
				soundSettingEnum = SoundSetting.SoundBothBelowAndOn;
			} else if (temp == SoundSetting.SoundWhenOnTarget.ToString()) {
				soundSettingEnum = SoundSetting.SoundWhenOnTarget;
			} else{
				soundSettingEnum = SoundSetting.NoSound;
			}
		}

		#region control windows
		/// <summary>
		/// Builds every object, in an order that matters. drawImageClass must exist before
		/// ButtonSettings, which reads its digging-length and bucket-tip state. The buttons must
		/// exist before MenuButton_CloseButtons and OnlyOkButtonVisible set their visibility. bDraw
		/// and the Paint hook come last, so sensor passes only start once everything is in place.
		/// </summary>
		public override void AddControlsAndCreateObjects() {
			try {
				SetSoundSettings();
				typeOfDocumentation = mainMenuForm.zalriViaProjectSettingsIO.ReadTypeOfDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));

				timerClass = new TimerClass();

				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

				// Refreshes the transformation, height adjustment and subtract offset on the GPS
				// information before the first frame is drawn from it.
				mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();

				// The drawing surface is sized to the full screen resolution, not to the form, and
				// starts in bucket reference mode.
				drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);
			
				// Opened before the timer starts ticking, so that beeperOK is already final on the
				// first tick.
				SetupBeeper();

				ButtonSettings();

				MenuButton_CloseButtons(true);
				if (bWayPointActive) {
					OnlyOkButtonVisible();
				}

				// In waypoint mode the view opens as MapView. Otherwise it opens in the TwoD view.
				if (bWayPointActive) {
					drawImageClass.isWaypointActive = true;
					drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView;
				} else {
					drawImageClass.isWaypointActive = false;
					drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TwoD;
				}
	
				PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
				PictureBox_ZalriViaForm.Refresh();
				PictureBox_ZalriViaForm.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_ZalriViaForm_MouseUp);
				PictureBox_ZalriViaForm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_ZalriViaForm_MouseDown);

				// Interval 10 ms until the first sound request changes it. The handler is attached
				// before Enabled is set, so no tick is lost.
				windowsFormsTimer = new System.Windows.Forms.Timer();
				windowsFormsTimer.Tick += new System.EventHandler(windowsFormsTimer_Tick);
				windowsFormsTimer.Enabled = true;
				windowsFormsTimer.Interval = 10;
				
				// Overlay for the zoom or move hint: half the form width, a quarter of its height,
				// placed a quarter in from the left and top, so it is centred horizontally. On a
				// 640×480 form it is 320×120 at (160, 120).
				timerBitmap = new Bitmap((int)System.Math.Round(Size.Width / 2.0, 0), (int)System.Math.Round(Size.Height / 4.0, 0));
				timerGraphics = Graphics.FromImage(timerBitmap);
				timerPictureBox = new PictureBox();
				timerPictureBox.Size = timerBitmap.Size;
				timerPictureBox.Location = new Point(
					(int)System.Math.Round(Size.Width / 4.0, 0),
					(int)System.Math.Round(Size.Height / 4.0, 0));
				Controls.Add(timerPictureBox);
				timerPictureBox.Image = timerBitmap;
				timerPictureBox.Visible = false;

				bDraw = true;
				// Handler for the first paint only; see PictureBox_ZalriViaForm_Paint.
				PictureBox_ZalriViaForm.Paint += new PaintEventHandler(PictureBox_ZalriViaForm_Paint);
			} catch(OutOfMemoryException oomex) {

				 			// Out of memory while building: the two messages report it and the
				 			// current managed heap size. Every created button and both menu arrow
				 			// bitmaps are disposed, a garbage collection runs with its finalizers,
				 			// and the whole build starts again from the top.
				 			MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
						    MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				if(MenuButton!=null){MenuButton.Dispose();}
				if(MainMenuButton!=null){MainMenuButton.Dispose();}
				if(DiggingSettingsButton!=null){DiggingSettingsButton.Dispose();}
				if(ViewButton!=null){ViewButton.Dispose();}
				if(PreferencesButton!=null){PreferencesButton.Dispose();}
				if(LogSystemButton!=null){LogSystemButton.Dispose();}
				if(VerifyButton!=null){VerifyButton.Dispose();}
				if(GPSStatusButton!=null){GPSStatusButton.Dispose();}
				if(ProjectInfoButton!=null){ProjectInfoButton.Dispose();}
				if(QuickRefPointBucketButton!=null){QuickRefPointBucketButton.Dispose();}
				if(MeasureButton!=null){MeasureButton.Dispose();}
				if(SelectLineButton!=null){SelectLineButton.Dispose();}
				if(MoveLineButton!=null){MoveLineButton.Dispose();}
				if(SelectPointButton!=null){SelectPointButton.Dispose();}
				if(ListButton!=null){ListButton.Dispose();}
				if(CreateLineButton!=null){CreateLineButton.Dispose();}
				if(StorePointButton!=null){StorePointButton.Dispose();}
				if(AutomaticStorageButton!=null){AutomaticStorageButton.Dispose();}
				if(ReferenceLengthButton!=null){ReferenceLengthButton.Dispose();}
				if (MenuOpenPicture!=null) {MenuOpenPicture.Dispose();}
				if (MenuClosePicture!=null) {MenuClosePicture.Dispose();}
				// WaitForPendingFinalizers after Collect lets finalizers release their memory
				// before the retry allocates again.
				GC.Collect();
    	        GC.WaitForPendingFinalizers();
				oomex.ToString();
    	        AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// COM1 port whose RTS line drives the external beeper. It is opened by SetupBeeper and
		/// closed in DisposeAndClose.
		/// </summary>
		private SerialPort serialPort;

		/// <summary>
		/// Chooses the sound for the current timer tick, in strict order: height alarm first, then
		/// silence in measure mode, then laser reference mode, which beeps only on a laser hit.
		/// Only after these does the saved sound setting apply. The MakeSound codes set the pulse
		/// rate: 0 and 1 give 100 ms, 2 and 3 give 50 ms.
		/// </summary>
		private void LetTheSoundsFlyWhenDigging() {
			if (drawImageClass.updateExcavator.bSoundHeightAlarm) {
				MakeSound(0);
				return;
			}
			if (bMeasureMode) {
				try {
					serialPort.RtsEnable = false;
				} catch {
				}
				return;
			}
			// In laser reference mode the bucket-height sound setting is ignored completely: a hit
			// beeps fast, and anything else is silent.
			if (drawImageClass.bLaserReferenceMode) {
				if (drawImageClass.bLaserHitThisTime) {
					MakeSound(2);
					return;
				}
				try {
					serialPort.RtsEnable = false;
				} catch {
				}
				return;
			}
			switch (soundSettingEnum) {
				case SoundSetting.SoundBothBelowAndOn:
					// With both sounds selected, below target uses code 1, a 100 ms pulse, and on
					// target uses code 3, a 50 ms pulse. The operator hears the two states at
					// different rates. Over target and any other height drop RTS.
					if (drawImageClass.ReturnHeightOfBucket == HeightOfBucket.BelowTarget) {
						MakeSound(1);
					} else if (drawImageClass.ReturnHeightOfBucket == HeightOfBucket.OnTarget) {
						MakeSound(3);
					} else if (drawImageClass.ReturnHeightOfBucket == HeightOfBucket.OverTarget) {
						serialPort.RtsEnable = false;
					} else {
						try {
							serialPort.RtsEnable = false;
						} catch {
						}
					}
					break;
				// Below target alone uses the fast code 3 pulse. Every other height is silent.
				case SoundSetting.SoundWhenBelowTarget:
					if (drawImageClass.ReturnHeightOfBucket == HeightOfBucket.BelowTarget) {
						MakeSound(3);
						return;
					}
					try {
						serialPort.RtsEnable = false;
					} catch {
					}
					break;
				case SoundSetting.SoundWhenOnTarget:
					if (drawImageClass.ReturnHeightOfBucket == HeightOfBucket.OnTarget) {
						MakeSound(3);
					} else {
						try {
							serialPort.RtsEnable = false;
						} catch {
						}
					}
					break;
				// RTS is dropped on every tick, so an earlier beep stops within one interval.
				case SoundSetting.NoSound:
					serialPort.RtsEnable = false;
					break;
			}
		}

		/// <summary>
		/// Flips on every MakeSound call. One tick raises RTS and the next lowers it, so a steady
		/// request gives a square wave whose on and off halves each last one timer interval.
		/// </summary>
		private bool bSoundheightAlarm = true;

		/// <summary>
		/// Each call is half of a pulse. On the on half it sets the interval for the code, gives a
		/// short beep on the computer's own speaker and raises RTS. On the off half it only lowers
		/// RTS. With code 3 at 50 ms, RTS is high for 50 ms and low for 50 ms. The interval stays
		/// at its last value after the sound stops.
		/// </summary>
		private void MakeSound(int iChoseInterVall) {
			if (bSoundheightAlarm) {
				bSoundheightAlarm = false;
				switch (iChoseInterVall) {
					case 0:
						windowsFormsTimer.Interval = 100;
						break;
					case 1:
						windowsFormsTimer.Interval = 100;
						break;
					case 2:
						windowsFormsTimer.Interval = 50;
						break;
					case 3:
						windowsFormsTimer.Interval = 50;
						break;
				}
				UseFulIOMethods.InternalComputerMessageBeep(10, mainMenuForm.ComputerType);

				try {
					serialPort.RtsEnable = true;
				} catch { }
			} else {
				bSoundheightAlarm = true;
				try {
					serialPort.RtsEnable = false;
				} catch { }
			}
		}

		/// <summary>
		/// Creates and opens COM1 with RTS low. beeperOK becomes true only when Open returns. Any
		/// exception is swallowed and leaves beeperOK false, which turns the beeper logic off for
		/// this form.
		/// </summary>
		private void SetupBeeper() {
			try {
				serialPort = new SerialPort("COM1");
				// It is necessary to adjust the registry setting to 
				// give HKEY_LOCAL_MACHINE\Drivers\BuildIn\COM1 read and write access on your WindowsCE device
				serialPort.RtsEnable = false;
				if (!serialPort.IsOpen) {
					serialPort.Open();
					beeperOK = true;
				}

			} catch { }
		}

		/// <summary>
		/// Hides the button for good, starts the GPS reset on a pool thread and shows the wait
		/// screen, which SetSettingsGPS closes through StopWait. The form is then enabled again.
		/// </summary>
		private void ReconnectGPSNtripButton_Pressed(object sender, EventArgs e) {
			ReconnectGPSNtripButtonPushed = true;
			ReconnectGPSNtripButton.Visible = false;
			ThreadPool.QueueUserWorkItem(new WaitCallback(SetSettingsGPS));
			StartWait(mainMenuForm.allTextStrings.GPS_GPSSetup);
			Enabled = true;
		}

		/// <summary>
		/// Runs on a pool thread. It first sets bDoNotLogOnAgain and unsubscribes, so that no
		/// sensor pass resubscribes while the receiver is being set up. A ZalriVia GNSS receiver on
		/// CPOS is then polled once a second, up to 30 times, so at most about 30 s. StopWait
		/// reports success only when the NTRIP client ends up Connected. Other correction sources
		/// report success at once.
		/// </summary>
		private void SetSettingsGPS(object obj) {
			bDoNotLogOnAgain = true;
			mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
			if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS) {
				mainMenuForm.GnssController.SetSettingsGPS(true, true);
				if (mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == global::ZalriVia.Enums.CorrectionSignalSource.CPOS) {
					for (int index = 0;
						!UsefulBoolMethods.NTRIPACCESSFINISHED(mainMenuForm.GnssController.rover.NtripClientStatus) && index < 30;
						index++) {
						Thread.Sleep(1000);
					}
					StopWait(mainMenuForm.GnssController.rover.NtripClientStatus == NtripClientStatus.Connected, mainMenuForm.allTextStrings.Navigation_Setup + " " + mainMenuForm.allTextStrings.Navigation_OK);
				} else{
					StopWait(true, mainMenuForm.allTextStrings.Navigation_Setup + " " + mainMenuForm.allTextStrings.Navigation_OK);
				}
			}
			// Sensor updates are resumed even for receivers other than ZalriVia GNSS, in which
			// case StopWait is never called, unless the form has closed meanwhile.
			if (!IsDisposed && !Disposing) {
				bDoNotLogOnAgain = false;
				mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
			}
		}
		/// <summary>
		/// Set by the first Paint. UpdateImage pushes no frames until it is true.
		/// </summary>
		bool paintCalled;
		/// <summary>
		/// Runs on the first Paint only. Sensor passes end in Invoke, which needs the window
		/// handle, so the feed starts only once the form has painted. The handler then removes
		/// itself.
		/// </summary>
		private void PictureBox_ZalriViaForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			if (!paintCalled) {
				paintCalled = true;
				mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
				PictureBox_ZalriViaForm.Paint -= new PaintEventHandler(PictureBox_ZalriViaForm_Paint);
			}
		}

		/// <summary>
		/// Overlay shown while the finger is held down, telling the operator whether the release
		/// will zoom or move.
		/// </summary>
		private System.Windows.Forms.PictureBox timerPictureBox;
		private Graphics timerGraphics;
		private Bitmap timerBitmap;

		/// <summary>
		/// True between press and release on the drawing area. OnNewSensorData reads it to decide
		/// whether to draw the hint overlay.
		/// </summary>
		bool downLast;
		/// <summary>
		/// Ignored while the camera-turn arrows are shown, because in that mode the release alone
		/// turns the camera. Otherwise it records where the press started and restarts the press
		/// timer.
		/// </summary>
		private void PictureBox_ZalriViaForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (!drawImageClass.DrawArrowsForTurningCamera) {
				downLast = true;
				pMouseDownPoint.X = e.X;
				pMouseDownPoint.Y = e.Y;
			    timerClass.ResetStartTime();
			}
		}
		
		/// <summary>
		/// Set once the first end of a new line has been picked. SetShowToFalse clears it each time
		/// a selection mode starts.
		/// </summary>
		bool bFirstPointSelectedCreateLine;
		/// <summary>
		/// Set through the ref argument of the office sync on the background thread, and used on
		/// the next sensor event, which then shows the reminder instead of drawing.
		/// </summary>
		bool remindBenchmark;
		/// <summary>
		/// False until the first sync is due. That first sync comes after 30 units instead of 300.
		/// </summary>
		bool synchedFirstTime;

		/// <summary>
		/// Decides what a release means, in this order. With the camera-turn arrows showing, it
		/// turns the camera. A release that ends a mode-button press is swallowed. A long hold
		/// zooms, and a medium hold pans, unless a selection mode is active. After that it handles
		/// quick bucket reference taps, line, point and create-line picks, and taps on the bucket
		/// view. Any other tap cycles the view. The form is disabled while the camera and image
		/// change.
		/// </summary>
		private void PictureBox_ZalriViaForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (drawImageClass.DrawArrowsForTurningCamera) {
				Enabled = false;
				drawImageClass.AdjustCamera(e);
				drawImageClass.gpsGetInfo.ReDrawGround();
				DrawToScreen();
				Enabled = true;
				return;
			}
			// Set when a mode is switched off, so that the release belonging to that press does
			// not also count as a pick or view change.
			if (deselectJustPressedIgonore) {
				deselectJustPressedIgonore = false;
				downLast = false;
				timerPictureBox.Visible = false;
				return;
			}
			downLast = false;
			timerPictureBox.Visible = false;
			Enabled = false;
			if (timerClass.TimeElapsed() > limitZoom && !InSelectionWindow() && drawImageClass.typeOfViewEnumZalriViaGPSEnum != DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TwoD) {
				//zoom
				pMouseDownPoint.X = e.X - pMouseDownPoint.X;
				pMouseDownPoint.Y = e.Y - pMouseDownPoint.Y;
				float xPercentChanged = System.Math.Abs((float) pMouseDownPoint.X) / mainMenuForm.ComputerScreenResolution.Width * 100;
				switch (drawImageClass.typeOfViewEnumZalriViaGPSEnum) {
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView:
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView:
						if (pMouseDownPoint.X < 0) {
							if (drawImageClass.gpsGetInfo.camClass.DistanceTopView < 200) {
								drawImageClass.gpsGetInfo.camClass.DistanceTopView = drawImageClass.gpsGetInfo.camClass.DistanceTopView + drawImageClass.gpsGetInfo.camClass.DistanceTopView * xPercentChanged / 100;
							}
						} else {
							if (drawImageClass.gpsGetInfo.camClass.DistanceTopView > 10) {
								drawImageClass.gpsGetInfo.camClass.DistanceTopView = drawImageClass.gpsGetInfo.camClass.DistanceTopView - drawImageClass.gpsGetInfo.camClass.DistanceTopView * xPercentChanged / 100;
							}
						}
						drawImageClass.SetCameraVectorsTopView();
						drawImageClass.gpsGetInfo.ReDrawGround();
						DrawToScreen();
						break;
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD:
						// In 3D, dragging right scales the look-at vector by 1-p/100 and dragging
						// left scales it by 1+p/100. A 25 % right drag therefore shrinks it by a
						// quarter.
						if (pMouseDownPoint.X > 0) {
							drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(1 - (xPercentChanged) / 100);
						} else {
							drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(1 + (xPercentChanged) / 100);
						}
						drawImageClass.SetCameraVectorsThreeD();
						drawImageClass.gpsGetInfo.ReDrawGround();
						DrawToScreen();
						break;
				}
				Enabled = true;
				return;
			} else if (timerClass.TimeElapsed() > limitMove && !InSelectionWindow()) {
				//move
				pMouseDownPoint.X = e.X - pMouseDownPoint.X;
				pMouseDownPoint.Y = e.Y - pMouseDownPoint.Y;
				float xPercentChanged = System.Math.Abs((float) pMouseDownPoint.X) / mainMenuForm.ComputerScreenResolution.Width * 100;
				float yPercentChanged = System.Math.Abs((float) pMouseDownPoint.Y) / mainMenuForm.ComputerScreenResolution.Height * 100;
				switch (drawImageClass.typeOfViewEnumZalriViaGPSEnum) {
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView:
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView:
						drawImageClass.gpsGetInfo.camClass.MoveTopView((float) System.Math.Atan2(pMouseDownPoint.X, pMouseDownPoint.Y), (yPercentChanged + xPercentChanged) / 2);
						drawImageClass.SetCameraVectorsTopView();
						drawImageClass.gpsGetInfo.ReDrawGround();
						DrawToScreen();
						break;
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD:
						drawImageClass.gpsGetInfo.camClass.MoveThreeD((float) System.Math.Atan2(pMouseDownPoint.X, pMouseDownPoint.Y), (yPercentChanged + xPercentChanged) / 2);
						drawImageClass.SetCameraVectorsThreeD();
						drawImageClass.gpsGetInfo.ReDrawGround();
						DrawToScreen();
						break;
					// TwoD only shifts its own view here. The image is refreshed by the next
					// sensor pass, or by the extra draw at the end of this method.
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TwoD:
						drawImageClass.MoveTwoD((float) System.Math.Atan2(pMouseDownPoint.X, pMouseDownPoint.Y), (yPercentChanged + xPercentChanged) / 2);
						break;
				}
				Enabled = true;
				return;
			} else if (bQuickRefBucket) {
				Point leftPoint = drawImageClass.updateExcavator.GetBucketTipPointBucketView(PartOfBucketTipToUse.Left);
				Point middlePoint = drawImageClass.updateExcavator.GetBucketTipPointBucketView(PartOfBucketTipToUse.Middle);
				Point rightPoint = drawImageClass.updateExcavator.GetBucketTipPointBucketView(PartOfBucketTipToUse.Right);
				PartOfBucketTipToUse partOfBucketTipToUse = drawImageClass.updateExcavator.partOfBucketTipToUse;
				if (UsefulMathMethods.GetDistanceBetweenPoints(new Point(e.X, e.Y), leftPoint) 
					< UsefulMathMethods.GetDistanceBetweenPoints(new Point(e.X, e.Y), middlePoint)) {
						if (partOfBucketTipToUse == PartOfBucketTipToUse.Left) {
							drawImageClass.bShowDiggingLength = true;
							drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.LeftAndRight;
							mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.LeftAndRight);
						} else {
							drawImageClass.bShowDiggingLength = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(23, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
							drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.Left;
							mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.Left);
						}
				} else if (UsefulMathMethods.GetDistanceBetweenPoints(new Point(e.X, e.Y), rightPoint) 
					< UsefulMathMethods.GetDistanceBetweenPoints(new Point(e.X, e.Y), middlePoint)) {
					if (partOfBucketTipToUse == PartOfBucketTipToUse.Right) {
							drawImageClass.bShowDiggingLength = true;
							drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.LeftAndRight;
							mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName,PartOfBucketTipToUse.LeftAndRight);
						} else {
							drawImageClass.bShowDiggingLength = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(23, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

							drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.Right;
							mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.Right);
						}
				} else {
					if (partOfBucketTipToUse == PartOfBucketTipToUse.Middle) {
							drawImageClass.bShowDiggingLength = true;
							drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.LeftAndRight;
							mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.LeftAndRight);
						} else {
							drawImageClass.bShowDiggingLength = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(23, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
							drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.Middle;
							mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.Middle);
						}
				}
			} else if (bSelectLine) {
				// In the two line-and-points modes a tap picks the nearest points and lines. In
				// the other modes it picks the nearest line and makes the background map that
				// holds it current.
				if (digModeZalriViaGPS == DiggingModes_ZalriViaGPS.LandXML_LineAndPoints || digModeZalriViaGPS == DiggingModes_ZalriViaGPS.TypedInLineAndPoints) {
					drawImageClass.SelectNearestLinePointsAndLines(e.X, e.Y);
				} else {
					drawImageClass.SelectNearestLine(e.X, e.Y);
					drawImageClass.SetCurrentBackGroundMap();
				}
				drawImageClass.gpsGetInfo.ReDrawGround();
				DrawToScreen();
			} else if (bSelectPoint) {
				// they have chosen point
				drawImageClass.SelectNearestPoint(e.X, e.Y);
				drawImageClass.gpsGetInfo.ReDrawGround();
				DrawToScreen();
			} else if (bCreateLine) {
				if (!bFirstPointSelectedCreateLine) {
					drawImageClass.SelectNearestPoint(e.X, e.Y);
					ToDoWhenSelectFirstPointCreateLine();
				} else {
					drawImageClass.SelectNearestPointForCreateLine(e.X, e.Y);
					drawImageClass.gpsGetInfo.ReDrawGround();
					DrawToScreen();
				}
			} else if (UsefulBoolMethods.InsideRectangle(e.X, e.Y, drawImageClass.OriginalBucketViewSize)) {
				if (drawImageClass.bBigBucketView) {
					drawImageClass.bBigBucketView = false;
				} else {
					drawImageClass.bBigBucketView = true;
				}
				drawImageClass.bRecalcBucketView = true;
			} else {
				//change mode
				ToDoWhenChangingView();
			}
			// In these sensor states the result of the tap is drawn here straight away, rather
			// than left to a sensor pass.
			if (mainMenuForm.bjornsSensorWhenNotStartup == BjornsSensorStatusWhenNotStartup.NotRunning ||mainMenuForm.bjornsSensorStartupStatus == BjornsSensorStartupStatusEnum.StartupVerificationRunning||mainMenuForm.bjornsSensorStartupStatus == BjornsSensorStartupStatusEnum.WaitingToAskForSetup) {
				DrawToScreen();
			}
			Enabled = true;
 		}

		/// <summary>
		/// True in any of the three modes that take the sensor feed off and turn taps into picks.
		/// </summary>
		private bool InSelectionWindow() {
			return bSelectLine || bSelectPoint || bCreateLine;
		}

		/// <summary>
		/// Also called from the point list form. It draws the chosen first point and then clears
		/// drawImageClass.bSelectPoint, so the next picks go to SelectNearestPointForCreateLine.
		/// </summary>
		public override void ToDoWhenSelectFirstPointCreateLine() {
			drawImageClass.gpsGetInfo.ReDrawGround();
			DrawToScreen();
			bFirstPointSelectedCreateLine = true;
			drawImageClass.bSelectPoint = false;
		}
		#endregion
		
		#region update windows

		/// <summary>
		/// Unsubscribes itself on entry, so the event cannot start another pass until this one
		/// subscribes again. The pass in progress is marked as not finished on the main menu.
		/// Normally the draw work goes to a pool thread so the sensor thread is not held.
		/// </summary>
		private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            if (mainMenuForm != null) {
				mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
			}
			mainMenuForm.bNewSensorData_ActionsFinished = false;
			// The benchmark reminder shows a modal dialog, so it runs here, on the UI thread,
			// instead of a new draw pass; afterwards the handler is resubscribed unless the form is
			// leaving or a selection mode keeps the feed off.
			if (remindBenchmark) {
				try {
					// If the form has been disposed, the Invoke fails and the handler returns
					// without subscribing again, which ends the feed for this form.
					Invoke(new MethodInvoker(ToDoWhenRemindBenchmark));
				} catch (ObjectDisposedException) {
					return;
				}
				mainMenuForm.bNewSensorData_ActionsFinished = true;
				if (!bDoNotLogOnAgain && !InSelectionWindow()) {
					mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
				}
				return;
			}
			ThreadPool.QueueUserWorkItem(new WaitCallback(OnNewSensorData));
		}

		/// <summary>
		/// Background sync thread. It does anything only while the internet and the office server
		/// are usable and the operator has not opted out. A permitted, licensed user gets the
		/// new-message count, and any messages are shown on the UI thread. The project is then
		/// synced, which may set remindBenchmark. Whatever happens, syncFinished is set at the end,
		/// so the next sync can start.
		/// </summary>
		private void DoSqlWork() {
			if (UsefulBoolMethods.IsInternetConnectedAndZalriViaOfficeUsable(mainMenuForm.HasZalriViaOfficeServerConnectionFailed, mainMenuForm.UserHasSelectedNotToConnectToZalriViaOffice)) {
				// check if there is a new message:
				ThreadStart showMessageDelegate = null;
				// This connection is used only for the message count. Showing the messages opens a
				// second connection inside the UI delegate.
				using (SqlConnection zalriViaCloudConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase)) {
					int numberOfNewMessages = 0;
					if (mainMenuForm.ZalriViaOfficeUserOK) {
						try {
							mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(zalriViaCloudConnection);
							if (UsefulBoolMethods.LicensedForMessages(mainMenuForm) && zalriViaCloudConnection.State == ConnectionState.Open) {
								numberOfNewMessages = MessageOperations.GetNumberOfNewMessagesForUsersAndMachines(mainMenuForm.UserClass, mainMenuForm.GetCoordinatorIDlong(), zalriViaCloudConnection);
							}
						} catch (SqlException sqlex) {
							sqlex.ToString();
						} catch (InvalidOperationException ioex) {
							//if sqlcommand not properly set up
							ioex.ToString();
						}
					}
					try {
						if (showMessageDelegate == null) {
							// The delegate reads the captured count. With 0 new messages the
							// Invoke still runs but does nothing.
							showMessageDelegate = delegate {
								if (numberOfNewMessages > 0) {
									using (System.Data.SqlClient.SqlConnection zalriViaCloudConnection2 = new System.Data.SqlClient.SqlConnection(ZalriVia.DatabaseOperationsZalriViaCloud.RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase)) {
										mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(zalriViaCloudConnection2);
										SyncWithOfficeFromMachineControl.ShowNewMessages(mainMenuForm, mainMenuForm.UserClass, numberOfNewMessages, zalriViaCloudConnection2);
									}
								}
							};
						}
						Invoke(showMessageDelegate);
					} catch( SqlException sqlex) {
						sqlex.ToString();
					}
					
				}
				try {
					mainMenuForm.syncWithOffice.SyncWithZalriViaOfficeWhileInDiggingWindow(mainMenuForm.ProjectInformation, this, ref remindBenchmark);
				} catch (Exception ex) {
					ex.ToString();
				}
				// The flag is set before the call, so the backup sync is tried only once per
				// process even if it fails.
				if (!mainMenuForm.syncWithOffice.errorLogBackupAndDebuggedSynced) {

					mainMenuForm.syncWithOffice.errorLogBackupAndDebuggedSynced = true;
					mainMenuForm.syncWithOffice.SyncBackupAndOtherItems();
				}
			}
			lock(lockSyncFinished){
				syncFinished = true;
			}
		}
		
		/// <summary>
		/// Runs on the UI thread and clears the flag first, so a second event cannot show the
		/// dialog twice. Yes opens coordinate control and closes this form. No may send a
		/// no-accuracy report, depending on the site's frequency: daily when the previous reminder
		/// is more than 0 days old, weekly when it is more than 7. A weekly site last reminded 8
		/// days ago sends one; at 7 days it does not.
		/// </summary>
		private void ToDoWhenRemindBenchmark() {
			if (remindBenchmark) {
				remindBenchmark = false;
				// The previous reminder time is read before the new one is written, so the
				// NumberOfDaysSince check in the No branch counts from the previous reminder.
				DateTimeDP tidp = mainMenuForm.ex.ReadLastTimeBenchmarkReminded(mainMenuForm.ex.GetCurrentExcavatorName);
				mainMenuForm.ex.WriteLastTimeBenchmarkReminded(mainMenuForm.ex.GetCurrentExcavatorName, DateTime.Now);
				MessageBoxDP showNextProject = new MessageBoxDP( mainMenuForm, mainMenuForm.allTextStrings.Project_CoordinateControlNotPerformed_DoItNow, MessageBoxDP.Buttons.YesAndNo);
				DialogResult dr = showNextProject.ShowDialog();
				if (dr == DialogResult.Yes) {
					CoordinateControlFromOfficeForm calc = new CoordinateControlFromOfficeForm(mainMenuForm, CoordinateControlFromOfficeForm.CalledFromEnum.MainMenuForm, mainMenuForm.SiteFromDPOffice, false);
					calc.Visible = true;
					calc.Activate();
					DisposeAndClose();
				} else {
					switch (mainMenuForm.SiteFromDPOffice.HowOftenToCheckBenchmarks) {
						case ClassDefinitions.SiteClass.HowOftenToCheckBenchmarksEnum.never:
							break;
						case ClassDefinitions.SiteClass.HowOftenToCheckBenchmarksEnum.daily:
							if (tidp.NumberOfDaysSince() > 0) {
								mainMenuForm.syncWithOffice.SendNoAccuracyReport();
							}
							break;
						case ClassDefinitions.SiteClass.HowOftenToCheckBenchmarksEnum.weekly:
							if (tidp.NumberOfDaysSince() > 7) {
								mainMenuForm.syncWithOffice.SendNoAccuracyReport();
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// True when no sync thread is running. It starts true so that the first sync can start.
		/// </summary>
		bool syncFinished = true;

		object lockSyncFinished = new object();

		/// <summary>
		/// Volatile because it is written by pool threads and read by DisposeAndClose on the UI
		/// thread.
		/// </summary>
		volatile Thread readThread;

		/// <summary>
		/// The per-update work on a pool thread: start a sync when one is due, draw the hint
		/// overlay and the frame, track accuracy, then subscribe again. If the form is disposed
		/// partway, the ObjectDisposedException ends the pass without subscribing again.
		/// </summary>
		private void OnNewSensorData(object obj) {
			try {
				if (bDraw) {
					// The sync is due after 300 units, or after 30 before the first one. The timer
					// is reset even when the previous sync thread is still running. In that case
					// this round is skipped and the next try waits another 300.
					bool softResetPossible = checkIfNewFileAvailable.TimeElapsed() > 300;
					if (!synchedFirstTime) {
						softResetPossible = checkIfNewFileAvailable.TimeElapsed() > 30;
					}
					if (softResetPossible) {
						synchedFirstTime = true;
						checkIfNewFileAvailable.ResetStartTime();
						if (syncFinished) {
							readThread = new Thread(DoSqlWork);
							readThread.Name = GetType().Name + ".ReadThread";
							readThread.Priority = ThreadPriority.BelowNormal;
							// The flag is cleared under the lock before Start, so a pass arriving
							// right after cannot start a second sync thread.
							lock(lockSyncFinished){
								syncFinished = false;
							}
							readThread.Start();
						}
					}
					if (bFinishedDrawing) {
						// While the finger is still down, the overlay shows the zoom text once the
						// hold passes limitZoom (not in TwoD), or the move text once it passes
						// limitMove. The text is centred in the frame.
						if (downLast && timerClass.TimeElapsed() > limitZoom && drawImageClass.typeOfViewEnumZalriViaGPSEnum != DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TwoD) {
							mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(timerGraphics, false);
							mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(timerGraphics, new Rectangle(5, 5, timerBitmap.Width - 10, timerBitmap.Height - 10), false);
							float width = DrawStringMethods.GetStringWidhtAdjustedToMiddle(timerGraphics, timerBitmap.Width, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), mainMenuForm.allTextStrings.Digging_Zoom);
							float height = DrawStringMethods.GetStringHeightAdjustedToMiddle(timerGraphics, timerBitmap.Height, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), mainMenuForm.allTextStrings.Digging_Zoom);
							timerGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Zoom, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), width, height);
							SetTimerPictureBox();
						} else if (downLast && timerClass.TimeElapsed() > limitMove) {
							mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(timerGraphics, false);
							mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(timerGraphics, new Rectangle(5, 5, timerBitmap.Width - 10, timerBitmap.Height - 10), false);
							float width = DrawStringMethods.GetStringWidhtAdjustedToMiddle(timerGraphics, timerBitmap.Width, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), mainMenuForm.allTextStrings.Digging_MoveMachine);
							float height = DrawStringMethods.GetStringHeightAdjustedToMiddle(timerGraphics, timerBitmap.Height, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), mainMenuForm.allTextStrings.Digging_MoveMachine);
							timerGraphics.DrawString(mainMenuForm.allTextStrings.Digging_MoveMachine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), width, height);
							SetTimerPictureBox();
						}
						bFinishedDrawing = false;
						DrawToScreen();
						mainMenuForm.bWrite = false;
						if (mainMenuForm.gpsInformation.InsufficientAccuracy && insufficientAccuracyCounter > insufficientAccuracyLimit) {
							insufficientAccuracyCounter = insufficientAccuracyLimit + 1;
							ToDoWhenInsufficientAccuracy();
							// The NTRIP reconnect button is offered only for a ZalriVia GNSS
							// receiver on CPOS whose client is not connected, and only until the
							// operator has pressed it once.
							if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS && mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == global::ZalriVia.Enums.CorrectionSignalSource.CPOS && !ReconnectGPSNtripButtonPushed && mainMenuForm.GnssController.ntripClientStatus != NtripClientStatus.Connected)
							{
					SetReconnectButtonVisible();
							}
						} else if (mainMenuForm.gpsInformation.InsufficientAccuracy) {
							insufficientAccuracyCounter++;
						} else {
							// Good accuracy resets both the counter and previousInsufficient, so
							// the next poor spell counts up from 0 and switches to GPS status
							// again.
							insufficientAccuracyCounter = 0;
							previousInsufficient = false;
						}
					}
				}
				mainMenuForm.bNewSensorData_ActionsFinished = true;
				// Selection modes take the sensor feed off while the operator picks lines or
				// points or creates a line, so the handler must not re-add itself during those modes.
				if (!bDoNotLogOnAgain && !bSelectLine && !bSelectPoint && !bCreateLine) {
					Thread.Sleep(0);
					mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
				}
				// Reached only when the pass ends without an exception. After an
				// ObjectDisposedException the flag stays false, but that only happens once the
				// form is going away.
				bFinishedDrawing = true;
			} catch (ObjectDisposedException ex) {
				// if the form has been closed and yet the control remains; ignore it as the user no longer use the form
				ex.ToString();
			}
		}

		/// <summary>
		/// Called from a pool thread, so the button is shown and brought forward on the UI thread
		/// through Invoke.
		/// </summary>
		private void SetReconnectButtonVisible() {
			Invoke(new System.Threading.ThreadStart(() =>
			{
				ReconnectGPSNtripButton.Visible = true;
				ReconnectGPSNtripButton.BringToFront();
			}));
		}

		/// <summary>
		/// Shows the hint overlay on top of the other controls and repaints it at once from the UI
		/// thread, because timerGraphics was drawn on a worker thread.
		/// </summary>
		private void SetTimerPictureBox() {
			Invoke(new System.Threading.ThreadStart(() => {
				timerPictureBox.Visible = true;
				timerPictureBox.BringToFront();
				timerPictureBox.Refresh();
			}));
		}

		/// <summary>
		/// Switches to the GPS status view at the start of each spell of bad accuracy.
		/// previousInsufficient is cleared when accuracy is sufficient again.
		/// </summary>
		private void ToDoWhenInsufficientAccuracy() {
			ThreadStart action = null;
			if(!previousInsufficient){
				previousInsufficient = true;
				// Not in status mode yet: the status mode is entered and the status button marked
				// pressed. Already in status mode: only the status button is made visible and
				// enabled if it was hidden.
				if (!gpsStatusMode) {
					toDoWhenStatusButtonPressed();
					GPSStatusButton.bButtonPressed = true;
				} else {
					if (action == null)
					{
						action = () =>
						{
							if (!GPSStatusButton.Visible)
							{
								GPSStatusButton.Visible = true;
								GPSStatusButton.Enabled = true;
							}
						};
					}
					Invoke(action);
				}
			}
		}

		/// <summary>
		/// Marks a poor-accuracy spell that has already been handled, so that later passes in the
		/// same spell do not switch again.
		/// </summary>
		bool previousInsufficient;
				
		/// <summary>
		/// Renders the next frame and passes it to UpdateImage. It can be called from any thread.
		/// The ArgumentException and InvalidOperationException from a closing form are swallowed.
		/// </summary>
		public override void DrawToScreen() {
			try {
				this.UpdateImage(drawImageClass.ReturnScreenBitmap());
				Thread.Sleep(0);
			}  catch (ArgumentException aex) {
				// if the form has been disposed before the bitmap, Invoke will fail
				aex.ToString();
			} catch (InvalidOperationException ioex) {
				ioex.ToString();
			}
		}
		
		/// <summary>
		/// Does nothing until the first Paint. After that it sets the image and refreshes on the UI
		/// thread through Invoke, and ignores a form that has already been disposed.
		/// </summary>
		private void UpdateImage(Bitmap bitmap) {
			ThreadStart action = null;
			if (paintCalled) {
				try {
					if (action == null) {
						action = delegate {
							PictureBox_ZalriViaForm.Image = bitmap;
							PictureBox_ZalriViaForm.Refresh();
						};
					}
					Invoke(action);
				} catch (ObjectDisposedException ex) {
					ex.ToString();
				} //  probably because the form is being closed
			}
		}
		#endregion

		#region button methods

		/// <summary>
		/// Created on the first MoveLine press and then shown and hidden on later presses.
		/// </summary>
		ZalriVia.GraphicClasses.Calculator calulator;
		/// <summary>
		/// Creates every button in a grid slot and hooks its handler. Several buttons share a slot,
		/// for example the menu button and the factory-settings button, or the view button and
		/// zoom-plus. Which one shows is decided by MenuButton_CloseButtons, MenuButton_OpenButtons
		/// and the mode handlers.
		/// </summary>
		private void ButtonSettings() {

			ReconnectGPSNtripButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 3), PNGImageNamed.modem_earth(), AllTextStrings_NotNeedingTranslation.GPS_Ntrip);
			ReconnectGPSNtripButton.Visible = false;
			ReconnectGPSNtripButton.Pressed += new EventHandler(ReconnectGPSNtripButton_Pressed);

			UpButton = mainMenuForm.gmc.buttonMet.MoveGPSDemoButton(this, "˄");
			DownButton = mainMenuForm.gmc.buttonMet.MoveGPSDemoButton(this, "˅");
			LeftButton = mainMenuForm.gmc.buttonMet.MoveGPSDemoButton(this, "<");
			RightButton = mainMenuForm.gmc.buttonMet.MoveGPSDemoButton(this, ">");
			UpButton.Pressed += new EventHandler(UpButton_Pressed);
			DownButton.Pressed += new EventHandler(DownButton_Pressed);
			LeftButton.Pressed += new EventHandler(LeftButton_Pressed);
			RightButton.Pressed += new EventHandler(RightButton_Pressed);
			// Lays the demo arrows out as a cross around the up button. With Up at (290, y) and 60
			// px buttons, Down goes to (290, y+120), Left to (230, y+60) and Right to (350, y+60).
			// rectImage and Location are set to the same point for each.
			int upButtonX = UsefulMathMethods.GetHalf(mainMenuForm.ComputerScreenResolution.Width) - UsefulMathMethods.GetHalf(UpButton.Width);
			UpButton.rectImage = new Rectangle(upButtonX, UpButton.Location.Y, UpButton.rectImage.Width, UpButton.rectImage.Height);
			UpButton.Location = new Point(upButtonX, UpButton.Location.Y);
			DownButton.rectImage = new Rectangle(UpButton.Location.X, UpButton.Location.Y + 2 * UpButton.Height, UpButton.rectImage.Width, UpButton.rectImage.Height);
			DownButton.Location = new Point(DownButton.rectImage.X, DownButton.rectImage.Y);
			LeftButton.rectImage = new Rectangle(UpButton.Location.X - UpButton.Width, UpButton.Location.Y + UpButton.Height, LeftButton.rectImage.Width, LeftButton.rectImage.Height);
			LeftButton.Location = new Point(LeftButton.rectImage.X, LeftButton.rectImage.Y);
			RightButton.rectImage = new Rectangle(UpButton.Location.X + UpButton.Width, UpButton.Location.Y + UpButton.Height, LeftButton.rectImage.Width, LeftButton.rectImage.Height);
			RightButton.Location = new Point(RightButton.rectImage.X, RightButton.rectImage.Y);

			MenuOpenPicture = CalriLio.PNGImageNamed.MenuOpenArrow();
			MenuClosePicture = CalriLio.PNGImageNamed.MenuCloseArrow();

			MenuButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), MenuOpenPicture, mainMenuForm.allTextStrings.Digging_Menu);
			MenuButton.Pressed += new EventHandler(MenuButton_Pressed);

			MeasureButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 4), PNGImageNamed.MeasuringTape(), mainMenuForm.allTextStrings.Digging_Measure);
			MeasureButton.Pressed += new EventHandler(MeasureButton_Pressed);

			// In Land_XML_StringLines mode the button carries the choose-line label and opens the
			// line chooser. Every other mode labels it as the background map.
			switch (digModeZalriViaGPS) {
				case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
					SelectLineButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 4), CalriLio.PNGImageNamed.cube_molecule_view(), mainMenuForm.allTextStrings.Project_ChooseLine);
					break;
				default:
					SelectLineButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 4), CalriLio.PNGImageNamed.cube_molecule_view(), mainMenuForm.allTextStrings.BackGroundMap_BackGroundMap);
					break;
			}

			SelectLineButton.Pressed += new EventHandler(SelectLineButton_Pressed);

			ListButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), PNGImageNamed.preferences(), "");
			ListButton.Pressed += new EventHandler(ListButton_Pressed);
			ListButton.Visible = false;

			MoveLineButton = mainMenuForm.gmc.buttonMet.GetRegularMoveLineButton(mainMenuForm, this);
			MoveLineButton.Pressed += new EventHandler(MoveLineButton_Pressed);

			SelectPointButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 5), CalriLio.PNGImageNamed.atom(), mainMenuForm.allTextStrings.Project_ChoosePoint);
			SelectPointButton.Pressed += new EventHandler(SelectPointButton_Pressed);

			CreateLineButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 4), CalriLio.PNGImageNamed.cube_molecule_add(), mainMenuForm.allTextStrings.BackGroundMap_NewBackGroundMap);
			CreateLineButton.Pressed += new EventHandler(CreateLineButton_Pressed);

			// The select-point and create-line buttons are hidden when the helpers reject the mode
			// and background-map count. Select-line is hidden when there are no background maps,
			// unless the mode is Land_XML_StringLines.
			if (!UsefulBoolMethods.ShowSelectPointButton(digModeZalriViaGPS, mainMenuForm.zalriViaBackGroundMapStruct.Length)) {
				SelectPointButton.Visible = false;
			}
			if (!UsefulBoolMethods.ShowCreateLineTButton(digModeZalriViaGPS, mainMenuForm.zalriViaBackGroundMapStruct.Length)) {
				CreateLineButton.Visible = false;
			}
			if (mainMenuForm.zalriViaBackGroundMapStruct.Length < 1 && digModeZalriViaGPS != DiggingModes_ZalriViaGPS.Land_XML_StringLines) {
				SelectLineButton.Visible = false;
			}
			MoveLineButton.Visible = false;

			MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			MainMenuButton.Pressed += new EventHandler(MainMenuButton_Pressed);
			
			WayPointButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), CalriLio.PNGImageNamed.compass(), mainMenuForm.allTextStrings.GPS_WayPoint);
			WayPointButton.Pressed += new EventHandler(WayPointButton_Pressed);

			// When the dig-length helper says the reference-length button will show, the layer
			// button moves to slot (3,5), leaving (2,5), which ReferenceLengthButton uses, free.
			if (UsefulBoolMethods.ShowDigLengthButton(drawImageClass.bShowDiggingLength, drawImageClass.updateExcavator.partOfBucketTipToUse)) {
				DXFLayerButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 5), ZalriVia.Presentation.Components.ImageFileRetriever.Graphic_Preferences2_128x128(), mainMenuForm.allTextStrings.Project_Layer);
			} else {
				DXFLayerButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 5), ZalriVia.Presentation.Components.ImageFileRetriever.Graphic_Preferences2_128x128(), mainMenuForm.allTextStrings.Project_Layer);
			}
			DXFLayerButton.Pressed += new EventHandler(DXFLayerButton_Pressed);

			AlignMapButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), PNGImageNamed.signpost(), mainMenuForm.allTextStrings.GPS_Align);
			// A press shorter than 1 aligns the view to the machine heading. A longer hold enters
			// camera-turn mode; see AlignMapButton_Pressed.
			AlignMapButton.TimeLimitDown = 1;
			AlignMapButton.Pressed += new EventHandler(AlignMapButton_Pressed);

			CloseButton = mainMenuForm.gmc.buttonMet.GetCloseButton(mainMenuForm, this);
			CloseButton.Pressed += new EventHandler(CloseButton_Pressed);
			
			ZoomPlussButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ZalriVia.Presentation.Components.ImageFileRetriever.ZoomPluss(), "");
			ZoomPlussButton.Pressed += new EventHandler(ZoomPlussButton_Pressed);

			FactorySettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Factory_128x128(), mainMenuForm.allTextStrings.Navigation_Factory);
			FactorySettingsButton.Pressed += new EventHandler(FactorySettingsButton_Pressed);

			ZoomMinusButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), ZalriVia.Presentation.Components.ImageFileRetriever.ZoomMinus(), "");
			ZoomMinusButton.Pressed += new EventHandler(ZoomMinusButton_Pressed);

			DeselectLineButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 5, 1), mainMenuForm.gmc.graphBitmapMet.GetPictureWithCross(PNGImageNamed.check_128x128()), "");
			DeselectLineButton.Pressed += new EventHandler(DeselectLineButton_Pressed);
			DeselectLineButton.Visible = false;

			ShortCutProjectsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 3), PNGImageNamed.scroll(), mainMenuForm.allTextStrings.Project_ProjectFiles);
			ShortCutProjectsButton.Pressed += new EventHandler(ShortCutProjectsButton_Pressed);

			ShortCutCorrectionSourceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 2), ZalriVia.Presentation.Components.ImageFileRetriever.GPS_128x128(), mainMenuForm.allTextStrings.Navigation_Setup);
			ShortCutCorrectionSourceButton.Pressed += new EventHandler(ShortCutCorrectionSourceButton_Pressed);
			// The correction-source shortcut is only for the ZalriVia GNSS receiver and stays
			// hidden for other brands.
			if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand != GNSSBrand.ZalriVia_GNSS) {
				ShortCutCorrectionSourceButton.Visible = false;
			}
			QuickBucketButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 3), UsefulBitmapMethods.GetBitmaipInSize(UsefulBitmapMethods.GetBucketSeenFromAbove(mainMenuForm), new Size(128, 128)), UsefulStringMethods.GetBucketText(mainMenuForm));
			QuickBucketButton.Pressed += new EventHandler(QuickBucketButton_Pressed);

			ViewButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), PNGImageNamed.view_next(), mainMenuForm.allTextStrings.Project_ThreeD);
			ViewButton.Pressed += new EventHandler(ViewButton_Pressed);

			PreferencesButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), PNGImageNamed.preferences(), mainMenuForm.allTextStrings.Navigation_Settings);
			PreferencesButton.Pressed += new EventHandler(PreferenceButton_Pressed);

			LogSystemButton = mainMenuForm.gmc.buttonMet.GetLogSystemButton(mainMenuForm, this, true);
			LogSystemButton.Pressed += new EventHandler(LogSystemButton_Pressed);

			VerifyButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 2), ZalriVia.Presentation.Components.ImageFileRetriever.Verify_128x128(), mainMenuForm.allTextStrings.Digging_TroubleShoot);
			VerifyButton.Pressed += new EventHandler(VerifyButton_Pressed);

			ProjectInfoButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 5, 1), PNGImageNamed.control_panel(), mainMenuForm.allTextStrings.Sensor_Status);
			ProjectInfoButton.Pressed += new EventHandler(ProjectInfoButton_Pressed);
	
			GPSStatusButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 5), ZalriVia.Presentation.Components.ImageFileRetriever.GPS_128x128(), mainMenuForm.allTextStrings.GPS_GPS);
			GPSStatusButton.Pressed += new EventHandler(GPSStatusButton_Pressed);

			QuickRefPointBucketButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 5), mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlaceWBorder(UsefulBitmapMethods.GetRegularBucketWidth(mainMenuForm), new Rectangle(0, 0, 128, 128), 5), mainMenuForm.allTextStrings.Digging_PartOfPucketTipWindow);
			QuickRefPointBucketButton.Pressed += new EventHandler(QuickRefPointBucketButton_Pressed);

			DiggingSettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ZalriVia.Presentation.Components.ImageFileRetriever.worker_128x128(), mainMenuForm.allTextStrings.Digging_ChooseWork);
			DiggingSettingsButton.Pressed += new EventHandler(DiggingSettingsButton_Pressed);

			StorePointButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 1), PNGImageNamed.history_add(), mainMenuForm.allTextStrings.Digging_StorePoint);
			StorePointButton.Pressed += new EventHandler(StorePointButton_Pressed);

			AutomaticStorageButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), PNGImageNamed.media_play(), mainMenuForm.allTextStrings.Digging_AutoStorePoint);
			AutomaticStorageButton.Pressed += new EventHandler(AutomaticStorageButton_Pressed);

			LastInfoButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), PNGImageNamed.Last_Info(), mainMenuForm.allTextStrings.Documentation_Last);
			LastInfoButton.Pressed += new EventHandler(LastInfoButton_Pressed);

			ReferenceLengthButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 5), ZalriVia.Presentation.Components.ImageFileRetriever.RefLengthButton_128x128(), mainMenuForm.allTextStrings.Digging_ReferenceLength);
			ReferenceLengthButton.Pressed += new EventHandler(ReferenceLengthButton_Pressed);

			OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
			OKButton.Pressed += new EventHandler(OKButton_Pressed);
		}
		/// <summary>
		/// Resets the camera of the current view and saves it. 3D returns to the original look-at
		/// vector with no angle or offset. TopView returns to distance 100 and MapView to 150, both
		/// with no rotation or offset, but only while the distance is above MinDistance. The
		/// vectors are then rebuilt and the frame redrawn.
		/// </summary>
		private void FactorySettingsButton_Pressed(object sender, EventArgs e) {
			Enabled = false;
			if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD) {
				mainMenuForm.ex.WriteLookAtVector(mainMenuForm.ex.GetCurrentExcavatorName, drawImageClass.gpsGetInfo.camClass.originalLookAt);
				drawImageClass.gpsGetInfo.camClass.vLookAtVector = drawImageClass.gpsGetInfo.camClass.originalLookAt;
				drawImageClass.gpsGetInfo.camClass.fCameraAngle = 0;
				drawImageClass.gpsGetInfo.camClass.vToAddThreeD = new Vector3(0, 0, 0);
	    	} else if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView) {
				if (drawImageClass.gpsGetInfo.camClass.DistanceTopView > CompassAndCameraDirectionClass.MinDistance) {
					mainMenuForm.ex.WriteDistanceTopView3D(mainMenuForm.ex.GetCurrentExcavatorName, 100);
					drawImageClass.gpsGetInfo.camClass.DistanceTopView = 100;
					drawImageClass.gpsGetInfo.camClass.fTopViewRotation = 0;
					drawImageClass.gpsGetInfo.camClass.vToAddTopView = new Vector3(0, 0, 0);
				}
			} else if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView) {
				if (drawImageClass.gpsGetInfo.camClass.DistanceTopView > CompassAndCameraDirectionClass.MinDistance) {
					mainMenuForm.ex.WriteDistanceTopView3D(mainMenuForm.ex.GetCurrentExcavatorName, 150);
					drawImageClass.gpsGetInfo.camClass.fTopViewRotation = 0;
					drawImageClass.gpsGetInfo.camClass.vToAddTopView = new Vector3(0, 0, 0);

					drawImageClass.gpsGetInfo.camClass.DistanceTopView = 150;
				}
			}
			drawImageClass.ResetCameraVectors(true);
			drawImageClass.gpsGetInfo.ReDrawGround();
			DrawToScreen();
			Enabled = true;
		}
		/// <summary>
		/// Zooms in by one step. 3D scales the look-at vector down while it is longer than
		/// MinDistance. TopView subtracts the top-view factor. MapView subtracts half the factor
		/// once beyond 100. Were the factor 10, a MapView distance of 150 would go to 145, and 80
		/// would go to 70.
		/// </summary>
		private void ZoomPlussButton_Pressed(object sender, EventArgs e) {
			Enabled = false;
			if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD) {
				if (drawImageClass.gpsGetInfo.camClass.vLookAtVector.Length() > CompassAndCameraDirectionClass.MinDistance) {
					drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(CameraVariablesClass.fScalingFactorDown);
				}
			} else if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView) {
				if (drawImageClass.gpsGetInfo.camClass.DistanceTopView > CompassAndCameraDirectionClass.MinDistance) {
					drawImageClass.gpsGetInfo.camClass.DistanceTopView = drawImageClass.gpsGetInfo.camClass.DistanceTopView - CameraVariablesClass.fScalingFactorTopView;
				}
			} else if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView) {
				if (drawImageClass.gpsGetInfo.camClass.DistanceTopView > CompassAndCameraDirectionClass.MinDistance) {
					float realFactor = CameraVariablesClass.fScalingFactorTopView;
					if (drawImageClass.gpsGetInfo.camClass.DistanceTopView > 100) {
						realFactor = realFactor / 2;
					}
					drawImageClass.gpsGetInfo.camClass.DistanceTopView = drawImageClass.gpsGetInfo.camClass.DistanceTopView - realFactor;
				}
			}
			drawImageClass.ResetCameraVectors(true);
			// While the feed is paused, as in camera-turn mode, no sensor pass will redraw, so the
			// redraw happens here. Otherwise the ground is flagged for the next pass.
			if (bDoNotLogOnAgain) {
				drawImageClass.gpsGetInfo.ReDrawGround();
				DrawToScreen();
			} else {
				drawImageClass.redrawGroundNextTime = true;
			}
			Enabled = true;
		}
		/// <summary>
		/// Zooms out by one step, mirroring zoom-in and bounded by MaxDistance. In MapView the
		/// halved factor is chosen before the bound check, so from a distance of 120 and a factor
		/// of 10 the next value is 125.
		/// </summary>
		private void ZoomMinusButton_Pressed(object sender, EventArgs e) {
			Enabled = false;
			if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD) {
				if (drawImageClass.gpsGetInfo.camClass.vLookAtVector.Length() < CompassAndCameraDirectionClass.MaxDistance) {
					drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(CameraVariablesClass.fScalingFactorUp);
				}
			} else if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView) {
				if (drawImageClass.gpsGetInfo.camClass.DistanceTopView < CompassAndCameraDirectionClass.MaxDistance) {
					drawImageClass.gpsGetInfo.camClass.DistanceTopView = drawImageClass.gpsGetInfo.camClass.DistanceTopView + CameraVariablesClass.fScalingFactorTopView;
				}
			} else if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView) {
				float realFactor = CameraVariablesClass.fScalingFactorTopView;
				if (drawImageClass.gpsGetInfo.camClass.DistanceTopView > 100) {
					realFactor = realFactor / 2;
				}
				if (drawImageClass.gpsGetInfo.camClass.DistanceTopView < CompassAndCameraDirectionClass.MaxDistance) {
					drawImageClass.gpsGetInfo.camClass.DistanceTopView = drawImageClass.gpsGetInfo.camClass.DistanceTopView + realFactor;
				}
			}
			drawImageClass.ResetCameraVectors(true);
			if (bDoNotLogOnAgain) {
				drawImageClass.gpsGetInfo.ReDrawGround();
				DrawToScreen();
			} else {
				drawImageClass.redrawGroundNextTime = true;
			}
			Enabled = true;
		}
		/// <summary>
		/// Opens the system-state log form and closes this window. Other shortcut buttons follow
		/// the same pattern.
		/// </summary>
		private void LogSystemButton_Pressed(object sender, EventArgs e) {
			LogNameForm calc = new LogNameForm(mainMenuForm, LogNameForm.WhatToLog.SystemState);
			calc.Visible = true;
			calc.Activate();
			DisposeAndClose();
		}

		/// <summary>
		/// Stores the bucket position as a documentation point. The excavator is equated first, so
		/// the bucket height is current. The display copy swaps the axes to (Y, Z, X) after
		/// removing the project offset: bucket (1000, 2000, 50) with offset (900, 1900, 40) gives
		/// (100, 10, 100). The full record is then written through SetAndStoreDocumentationPoint.
		/// </summary>
		public override void ToDoWhenStorePoint() {
			drawImageClass.updateExcavator.EquateExcavator(ref drawImageClass.fBucketHeightComparedToDiggingHeight, ref drawImageClass.heightOfBucketEnum, true);
			dVector3 bucketPos = drawImageClass.updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 3);
			float BucketHeight = drawImageClass.fBucketHeightComparedToDiggingHeight;

			shortDocumentationStruct temp1 = new shortDocumentationStruct();

			// Marks the display point as part of a line when the current documentation is of type
			// Line.
			temp1.Line = mainMenuForm.zalriViaProjectSettingsIO.ReadTypeOfDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject)) == ZalriVia.Business.Entities.CodeList.TypeOfDocumentation.Line;
			temp1.LineNumber = mainMenuForm.zalriViaProjectSettingsIO.ReadLineNumberDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
			temp1.Position = new Vector3((float) (bucketPos.Y - (double) mainMenuForm.ValueToSubtractFromEverything.Y), 
				(float) (bucketPos.Z - (double) mainMenuForm.ValueToSubtractFromEverything.Z), 
				(float) (bucketPos.X - (double) mainMenuForm.ValueToSubtractFromEverything.X));
			temp1.HeightOfBucket = BucketHeight;
			mainMenuForm.DocumentationStructForDisplaying.Add(temp1);
			SetAndStoreDocumentationPoint(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject), false);
			drawImageClass.redrawGroundNextTime = true;
		}

		/// <summary>
		/// For SingleCoordinate documentation the point is stored at once, and deleting it is allowed. For Line
		/// documentation the line number is raised by one first, and the feed is paused before the
		/// store-more form opens. Other types do nothing.
		/// </summary>
		private void LastInfoButton_Pressed(object sender, EventArgs e) {
			switch (typeOfDocumentation) {
				case ZalriVia.Business.Entities.CodeList.TypeOfDocumentation.SingleCoordinate:
					mainMenuForm.AllowedToDeleteLastPoint = true;
					ToDoWhenStorePoint();
					break;
				case ZalriVia.Business.Entities.CodeList.TypeOfDocumentation.Line:
					mainMenuForm.zalriViaProjectSettingsIO.WriteLineNumber(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject), mainMenuForm.zalriViaProjectSettingsIO.ReadLineNumberDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject)) + 1);
					ToDoBeforeGoingToDicumentWindow();
					ToDoWhenStorePoint();
					StoreMoreCoordinatesForm calc1 = new StoreMoreCoordinatesForm(mainMenuForm, this);
					calc1.Visible = true;
					calc1.Activate();
					break;
			}
		}

		/// <summary>
		/// Toggles automatic logging. The button image shows the next action available: play while
		/// logging is off, pause while it is on.
		/// </summary>
		private void AutomaticStorageButton_Pressed(object sender, EventArgs e) {
			if (drawImageClass.LogAutomatically) {
				drawImageClass.LogAutomatically = false;
				AutomaticStorageButton.Image = CalriLio.PNGImageNamed.media_play();
			} else{
				drawImageClass.LogAutomatically = true;
				AutomaticStorageButton.Image = CalriLio.PNGImageNamed.media_pause();
			}
		}

		/// <summary>
		/// Display flags saved by SetShowToFalse and put back by SetShowToOriginalSettings. There
		/// is one set, shared by all three selection modes.
		/// </summary>
		bool bPrevShowDigHeight;
		bool bPrevShowTrack;
		bool bPrevShowBucketView;
		bool bPrevShowTopView;
		bool bPrevShowDiggingLength;

		bool deselectJustPressedIgonore;

		
		/// <summary>
		/// Acts only in select-line mode. Outside the two line-and-points modes it clears the
		/// chosen line and refreshes the current background map. In those modes it only redraws.
		/// </summary>
		private void DeselectLineButton_Pressed(object sender, EventArgs e) {
			if (bSelectLine) {
				if (digModeZalriViaGPS != DiggingModes_ZalriViaGPS.LandXML_LineAndPoints && digModeZalriViaGPS != DiggingModes_ZalriViaGPS.TypedInLineAndPoints) {
					drawImageClass.DeSelectLine();
					drawImageClass.SetCurrentBackGroundMap();
				}
				drawImageClass.gpsGetInfo.ReDrawGround();
				DrawToScreen();
			}
		}

		/// <summary>
		/// Builds a list of points sorted by distance from the bucket and opens it with the
		/// callback for the current step. Point selection and the default finish a point pick.
		/// Create-line before its first point picks the start, and after it finishes the line.
		/// </summary>
		private void ListButton_Pressed(object sender, EventArgs e) {
			float[] distancesToLine;
			int[][] indicesInZalriViaBackGroundMapStruct;
			string[] headLinExtracted;
			drawImageClass.gpsGetInfo.GetListSortedOnNearestPoint(drawImageClass.updateExcavator.BucketPositionGPS, out distancesToLine, out indicesInZalriViaBackGroundMapStruct, out headLinExtracted);
			SharedFormsDiggingWindows.ShowPointListForm.MethodToCall tempForm = SharedFormsDiggingWindows.ShowPointListForm.MethodToCall.SelectNearestPointFinish;
			if(bSelectPoint){
				tempForm = SharedFormsDiggingWindows.ShowPointListForm.MethodToCall.SelectNearestPointFinish;
			} else if (bCreateLine && !bFirstPointSelectedCreateLine) {
				tempForm = SharedFormsDiggingWindows.ShowPointListForm.MethodToCall.ToDoWhenSelectFirstPointCreateLine;
			} else if  (bCreateLine && bFirstPointSelectedCreateLine) {
				tempForm = SharedFormsDiggingWindows.ShowPointListForm.MethodToCall.SelectNearestPointCreateLineFinish;
			}
			SharedFormsDiggingWindows.ShowPointListForm showPointListForm = new SharedFormsDiggingWindows.ShowPointListForm(this,
				indicesInZalriViaBackGroundMapStruct, tempForm, drawImageClass, headLinExtracted);
			showPointListForm.Visible = true;
			showPointListForm.Activate();
		}

		bool bCalulatorShown;
    /// <summary>
    /// Toggles the line-offset calculator. Showing it hides select-line and fills in the current
    /// line's moved distance to 3 decimals. Hiding it brings select-line back and unhooks
    /// TextChanged, so that edits made while hidden move nothing.
    /// </summary>
    private void MoveLineButton_Pressed(object sender, EventArgs e)
    {
        if (bCalulatorShown)
        {
            calulator.SetInVisible();
            bCalulatorShown = false;
            SelectLineButton.Visible = true;
            calulator.TextChanged -= new Calculator.TextChangedEventHandler(calulator_TextChanged);
        }
        else
        {
            SelectLineButton.Visible = false;
            if (calulator == null)
            {
                calulator = mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
            }
            else
            { calulator.SetVisible(); }
            calulator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.zalriViaBackGroundMapStruct[drawImageClass.gpsGetInfo.imapLineToMeasureAgainst].fDistanceMoved.ToString(), 3);
            calulator.TextChanged += new Calculator.TextChangedEventHandler(calulator_TextChanged);
            bCalulatorShown = true;
        }
    }

    private void calulator_TextChanged(object sender, EventArgs e)
		{
			Enabled = false;
			double dValueTypesIn = 0;
			try {
				dValueTypesIn = System.Convert.ToDouble(calulator.Text);
			} catch { }
			drawImageClass.gpsGetInfo.MoveCurrentLine(dValueTypesIn);
			drawImageClass.gpsGetInfo.ReDrawGround();
			DrawToScreen();
			Enabled = true;
		}

		/// <summary>
		/// Demo arrows shift the simulated GPS offset: right and left change Y, up and down change
		/// X, by stepToTake. A long hold adds 5 per step instead of 1.
		/// </summary>
		private void RightButton_Pressed(object sender, EventArgs e)
		{
			mainMenuForm.gpsInformation.demoMoveGps.Y = mainMenuForm.gpsInformation.demoMoveGps.Y + stepToTake;
		}
		
		private void LeftButton_Pressed(object sender, EventArgs e)
		{
			mainMenuForm.gpsInformation.demoMoveGps.Y = mainMenuForm.gpsInformation.demoMoveGps.Y - stepToTake;
		}
		
		private void DownButton_Pressed(object sender, EventArgs e)
		{
			mainMenuForm.gpsInformation.demoMoveGps.X = mainMenuForm.gpsInformation.demoMoveGps.X - stepToTake;
		}
		
		private void UpButton_Pressed(object sender, EventArgs e)
		{
			mainMenuForm.gpsInformation.demoMoveGps.X = mainMenuForm.gpsInformation.demoMoveGps.X + stepToTake;
		}

		/// <summary>
		/// Opens the quick bucket change form and closes this window. The new form is made visible
		/// before DisposeAndClose, so the screen never shows the menu in between.
		/// </summary>
		private void QuickBucketButton_Pressed(object sender, EventArgs e) {
			QuickChangeBucketForm calc = new QuickChangeBucketForm(mainMenuForm);
			calc.Visible = true;
			calc.Activate();
			DisposeAndClose();
		}

		private void VerifyButton_Pressed(object sender, EventArgs e) {
			Enabled = false;
			VerifyGPSForm calc = new VerifyGPSForm(mainMenuForm, false);
			calc.Visible = true;
			calc.Activate();
			DisposeAndClose();
		}

		/// <summary>
		/// Marks the current bucket position as the origin for the length measurement.
		/// </summary>
		private void ReferenceLengthButton_Pressed(object sender, EventArgs e) {
			drawImageClass.updateExcavator.SetLengthReferencePoint();
		}

		/// <summary>
		/// Leaves waypoint mode: the normal menu comes back and the waypoint drawing is turned off.
		/// The view stays where it is.
		/// </summary>
		private void OKButton_Pressed(object sender, EventArgs e) {
			MenuButton_CloseButtons(true);
			drawImageClass.isWaypointActive = false;
		}
		#endregion
		/// <summary>
		/// Runs on the UI thread. The beeper logic is skipped altogether when COM1 did not open.
		/// </summary>
		private void windowsFormsTimer_Tick(object sender, EventArgs e) {
			if (beeperOK) {
				LetTheSoundsFlyWhenDigging();
			}
		}

		/// <summary>
		/// The menu counts as open when the digging-settings button is visible, because only the
		/// open menu shows it.
		/// </summary>
		private void MenuButton_Pressed(object sender, EventArgs e) {
			if (!DiggingSettingsButton.Visible) {
				MenuButton_OpenButtons();
			} else {
				MenuButton_CloseButtons(true);
			}
		}
		private void GPSStatusButton_Pressed(object sender, EventArgs e) {
			toDoWhenStatusButtonPressed();
		}

		private void toDoWhenStatusButtonPressed() {
			ThreadStart action = null;
			if (gpsStatusMode) {
				if(action == null) {
					action = () => {
						MenuButton_CloseButtons(true);
						gpsStatusMode = false;
						drawImageClass.typeOfViewEnumZalriViaGPSEnum = previousTypeOfView;
					};
				}
				Invoke(action);
			} else {
				ToDoIfSetToGPSStatusMode();
			}
		}
		/// <summary>
		/// Saves the current view and switches to GPS status on the calling thread. The buttons
		/// change on the UI thread, where only the status button stays visible as the way back.
		/// </summary>
		private void ToDoIfSetToGPSStatusMode(){
			previousTypeOfView = drawImageClass.typeOfViewEnumZalriViaGPSEnum;
			drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.GPSStatus;
			Invoke(new System.Threading.ThreadStart(() =>
			{
				MenuButton_CloseButtons(false);
				GPSStatusButton.Visible = true;
				MenuButton.Visible = false;
				gpsStatusMode = true;
			}));
		}
		/// <summary>
		/// Toggles project-status view, saving the current view on the way in and restoring it on
		/// the way out.
		/// </summary>
		private void ProjectInfoButton_Pressed(object sender, EventArgs e) {
			if (projectInfoMode) {
				MenuButton_CloseButtons(true);
				projectInfoMode = false;
				drawImageClass.typeOfViewEnumZalriViaGPSEnum = previousTypeOfView;
			} else {
				previousTypeOfView = drawImageClass.typeOfViewEnumZalriViaGPSEnum;
				drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ProjectStatus;
				MenuButton_CloseButtons(false);
				ProjectInfoButton.Visible = true;
				MenuButton.Visible = false;
				projectInfoMode = true;
			}
		}

		/// <summary>
		/// Bucket-view size before quick bucket reference mode, so leaving the mode can restore it.
		/// </summary>
		bool bPrevoisBigBucket;
		bool bQuickRefBucket;

		/// <summary>
		/// Toggles quick bucket reference mode. Entering it forces the TwoD view and the big bucket
		/// view, so the three tip points can be tapped. Leaving it restores the saved bucket size
		/// and view.
		/// </summary>
		private void QuickRefPointBucketButton_Pressed(object sender, EventArgs e) {
			if (bQuickRefBucket) {
				MenuButton_CloseButtons(true);
				bQuickRefBucket = false;
				if (drawImageClass.bBigBucketView != bPrevoisBigBucket) {
					drawImageClass.bBigBucketView = bPrevoisBigBucket;
					drawImageClass.bRecalcBucketView = true;
				}
				drawImageClass.typeOfViewEnumZalriViaGPSEnum = previousTypeOfView;
			} else {
				previousTypeOfView = drawImageClass.typeOfViewEnumZalriViaGPSEnum;
				drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TwoD;
				bPrevoisBigBucket = drawImageClass.bBigBucketView;
				if (!drawImageClass.bBigBucketView) {
					drawImageClass.bBigBucketView = true;
					drawImageClass.bRecalcBucketView = true;
					drawImageClass.bBigBucketView = true;
				}
				MenuButton_CloseButtons(false);
				QuickRefPointBucketButton.Visible = true;
				MenuButton.Visible = false;
				bQuickRefBucket = true;
			}
		}

		private void PreferenceButton_Pressed(object sender, EventArgs e) {
			PreferenceForm calc = new PreferenceForm(mainMenuForm);
			calc.Visible = true;
			calc.Activate();
			DisposeAndClose();
		}

		/// <summary>
		/// Unlike the other shortcuts, the layer form opens over this window without closing it.
		/// The form is sent to the back and passed to the layer form.
		/// </summary>
		private void DXFLayerButton_Pressed(object sender, EventArgs e)
		{
			SendToBack();
			DxfLayerForm calc = new DxfLayerForm(mainMenuForm, this);
			calc.Visible = true;
			calc.Activate();
		}

		private void WayPointButton_Pressed(object sender, EventArgs e)
		{
			ChooseHowToSetWayPointForm calc = new ChooseHowToSetWayPointForm(mainMenuForm);
			calc.Visible = true;
			calc.Activate();
			DisposeAndClose();
		}

		private void ShortCutProjectsButton_Pressed(object sender, EventArgs e) {
			ProjectsForm calc = new ProjectsForm(mainMenuForm, ZalriViaProjectsValues.ToReturnTo.DiggingForm);
			calc.Visible = true;
			calc.Activate();
			DisposeAndClose();
		}

		private void ShortCutCorrectionSourceButton_Pressed(object sender, EventArgs e) {
			NavigationSetupForm calc = new NavigationSetupForm(mainMenuForm, false, false, true);
			calc.Visible = true;
			calc.Activate();
			DisposeAndClose();
		}

		/// <summary>
		/// Ends camera-turn mode. It saves the camera (the look-at vector in 3D, otherwise the
		/// distance and rotation), equates the excavator with throwaway outputs, redraws the
		/// ground, restores the normal menu and subscribes the feed again.
		/// </summary>
		private void CloseButton_Pressed(object sender, EventArgs e) {
			if (drawImageClass.DrawArrowsForTurningCamera) {
				bDoNotLogOnAgain = false;
				drawImageClass.DrawArrowsForTurningCamera = false;
				if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD) {
					mainMenuForm.ex.WriteLookAtVector(mainMenuForm.ex.GetCurrentExcavatorName, drawImageClass.gpsGetInfo.camClass.vLookAtVector);
				} else {
					mainMenuForm.ex.WriteDistanceTopView3D(mainMenuForm.ex.GetCurrentExcavatorName, drawImageClass.gpsGetInfo.camClass.DistanceTopView);
					mainMenuForm.ex.WriteTopViewRotation(mainMenuForm.ex.GetCurrentExcavatorName, drawImageClass.gpsGetInfo.camClass.fTopViewRotation);
				}
				float floatval = 0;
				HeightOfBucket height = HeightOfBucket.BelowTarget;
				drawImageClass.updateExcavator.EquateExcavator(ref floatval, ref height, true);
				drawImageClass.gpsGetInfo.ReDrawGround();
				MenuButton_CloseButtons(true);
				mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
			}
		}

		/// <summary>
		/// A short press, under TimeLimitDown, turns the view to the machine's compass heading and
		/// closes the menu. A long hold enters camera-turn mode, but only when IsTopViewOrThreeD
		/// accepts the current view. It pauses the feed, shows the close, zoom and factory buttons
		/// and moves the zoom buttons above the menu slot.
		/// </summary>
		private void AlignMapButton_Pressed(object sender, EventArgs e) {
			if (AlignMapButton.timeWhenDown.TimeElapsed() < AlignMapButton.TimeLimitDown) {
				drawImageClass.DrawArrowsForTurningCamera = false;
				double angle = drawImageClass.updateExcavator.AS.fCompassAngle;
				switch (drawImageClass.typeOfViewEnumZalriViaGPSEnum) {
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView:
						drawImageClass.gpsGetInfo.camClass.fTopViewRotation = (float) angle;
						drawImageClass.SetCameraVectorsTopView();
						drawImageClass.gpsGetInfo.ReDrawGround();
						DrawToScreen();
						break;
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView:
						drawImageClass.gpsGetInfo.camClass.fTopViewRotation = (float) angle;
						drawImageClass.SetCameraVectorsTopView();
						drawImageClass.gpsGetInfo.ReDrawGround();
						DrawToScreen();
						break;
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD:
						drawImageClass.gpsGetInfo.camClass.SetLookAtVector3D((float) angle);
						drawImageClass.SetCameraVectorsThreeD();
						drawImageClass.gpsGetInfo.ReDrawGround();
						DrawToScreen();
						break;
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.GPSStatus:
						break;
				}
				MenuButton_CloseButtons(true);	
			} else {
				if (UsefulBoolMethods.IsTopViewOrThreeD(drawImageClass.typeOfViewEnumZalriViaGPSEnum)) {
					bDoNotLogOnAgain = true;
					mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
					drawImageClass.DrawArrowsForTurningCamera = true;
					MenuButton_CloseButtons(false);
					MenuButton.Visible = false;
					CloseButton.Visible = true;
					ZoomMinusButton.SetNewLocation(SizeAndLocationClass.GetLocationAboveControl(MenuButton));
					ZoomPlussButton.SetNewLocation(SizeAndLocationClass.GetLocationAboveControl(ZoomMinusButton));
					ZoomMinusButton.Visible = true;
					ZoomPlussButton.Visible = true;
					FactorySettingsButton.Visible = true;
					DrawToScreen();	
				}
			}			
		}

		private void ViewButton_Pressed(object sender, EventArgs e)
		{
			ToDoWhenChangingView();
		}

		/// <summary>
		/// Cycles TwoD to ThreeD to MapView and back to TwoD. Entering ThreeD or MapView resets the
		/// camera and the stored two-antenna position. Any other view stays unchanged. The align
		/// and zoom buttons are then fitted to the new view.
		/// </summary>
		private void ToDoWhenChangingView() {
			switch (drawImageClass.typeOfViewEnumZalriViaGPSEnum) {
				case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TwoD:
					ViewButton.ChangeText(mainMenuForm.allTextStrings.Digging_ShowTopView);
					drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD;
					drawImageClass.ResetCameraVectors(false);
					drawImageClass.SetGPSPositionStoredTwoAntennas();
					break;
				case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD:
					ViewButton.ChangeText("Map");
					drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView;
					drawImageClass.ResetCameraVectors(false);
					drawImageClass.SetGPSPositionStoredTwoAntennas();
					break;
				case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView:
					ViewButton.ChangeText("3D");
					drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TwoD;
					break;
			}
			ZoomPlussAndAlign();
		}

		private void DiggingSettingsButton_Pressed(object sender, EventArgs e)
		{
			EnterProjectForm calc = new EnterProjectForm(mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, ZalriViaProjectsValues.ToReturnTo.EnterProject);
			calc.Visible = true;
			calc.Activate();
			DisposeAndClose();
		}

		/// <summary>
		/// Toggles measure mode. While it is on, the beeper stays silent and only the measure
		/// button is shown.
		/// </summary>
		private void MeasureButton_Pressed(object sender, EventArgs e) {
			if (bMeasureMode) {
				MenuButton_CloseButtons(true);
				drawImageClass.SetModeToNormalDigging();
				bMeasureMode = false;
			} else {
				MenuButton_CloseButtons(false);
				MeasureButton.Visible = true;
				MenuButton.Visible = false;
				drawImageClass.SetModeToMeasure();
				bMeasureMode = true;
			}
		}

		/// <summary>
		/// In Land_XML_StringLines mode the line chooser opens and this form closes, so Enabled is
		/// left as it is. Otherwise the press toggles select-line mode. Entering it saves and hides
		/// the overlays, pauses the feed, switches to MapView with a top camera and draws once.
		/// Leaving it undoes all of that.
		/// </summary>
		private void SelectLineButton_Pressed(object sender, EventArgs e) {
			Enabled = false;
			switch (digModeZalriViaGPS) {
				case (DiggingModes_ZalriViaGPS.Land_XML_StringLines):{
										
					ChooseLineStringLineForm calc = new ChooseLineStringLineForm(mainMenuForm, mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
					calc.Visible = true;
					calc.Activate();
					DisposeAndClose();
					return;
				}
				default:{
					if (bSelectLine) {
						deselectJustPressedIgonore = true;
						SetShowToOriginalSettings();
						bSelectLine = false;
						drawImageClass.typeOfViewEnumZalriViaGPSEnum = previousTypeOfView;
						MenuButton_CloseButtons(true);
						mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
						DeselectLineButton.Visible = false;
					} else {
						SetShowToFalse();
						bSelectLine = true;
						mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
						previousTypeOfView = drawImageClass.typeOfViewEnumZalriViaGPSEnum;
						drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView;
						MenuButton_CloseButtons(false);
						SelectLineButton.Visible = true;
						// The line offset calculator and the deselect button are offered only
						// outside the two line-and-points modes.
						if (digModeZalriViaGPS != DiggingModes_ZalriViaGPS.LandXML_LineAndPoints && digModeZalriViaGPS != DiggingModes_ZalriViaGPS.TypedInLineAndPoints) {
							MoveLineButton.Visible = true;
						}
						MenuButton.Visible = false;
						drawImageClass.SetCameraVectorsTopView();
						drawImageClass.gpsGetInfo.ReDrawGround();
						DrawToScreen();
						if (digModeZalriViaGPS == DiggingModes_ZalriViaGPS.LandXML_LineAndPoints || digModeZalriViaGPS == DiggingModes_ZalriViaGPS.TypedInLineAndPoints) {
							DeselectLineButton.Visible = false;
						} else {
							DeselectLineButton.Visible = true;
						}
					}
					break;
				}
			}
			Enabled = true;
		}

		/// <summary>
		/// Toggles line creation. Entering it shows point labels, hides the overlays, pauses the
		/// feed, switches to MapView and turns on point picking and the list button. Leaving it
		/// reverses each step and subscribes the feed again.
		/// </summary>
		private void CreateLineButton_Pressed(object sender, EventArgs e) {
			Enabled = false;
			if (bCreateLine) {
				drawImageClass.gpsGetInfo.camClass.ShowText = false;
				deselectJustPressedIgonore = true;
				drawImageClass.bSelectPoint = false;
				bCreateLine = false;
				drawImageClass.typeOfViewEnumZalriViaGPSEnum = previousTypeOfView;
				MenuButton_CloseButtons(true);
				SetShowToOriginalSettings();
				drawImageClass.gpsGetInfo.ReDrawGround();
				mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
				ListButton.Visible = false;
			} else {
				drawImageClass.gpsGetInfo.camClass.ShowText = true;
				SetShowToFalse();
				bCreateLine = true;
				mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
				previousTypeOfView = drawImageClass.typeOfViewEnumZalriViaGPSEnum;
				drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView;
				MenuButton_CloseButtons(false);
				CreateLineButton.Visible = true;
				MenuButton.Visible = false;
				drawImageClass.bSelectPoint = true;
				drawImageClass.gpsGetInfo.ReDrawGround();
				DrawToScreen();
				ListButton.Visible = true;
			}
			Enabled = true;
		}

		/// <summary>
		/// Saves five display flags and turns them off, so that the map is clear for picking. It
		/// also restarts line creation at its first point.
		/// </summary>
		private void SetShowToFalse() {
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

		private void SetShowToOriginalSettings() {
			drawImageClass.bShowBucketView = bPrevShowBucketView;
			drawImageClass.bShowDiggingLength = bPrevShowDiggingLength;
			drawImageClass.bShowDiggingHeight = bPrevShowDigHeight;
			drawImageClass.bShowTopView = bPrevShowTopView;
			drawImageClass.bShowTargetArrow = bPrevShowTrack;
		}

		/// <summary>
		/// Toggles point selection in the same way as line creation, with labels, MapView, point
		/// picking and the list button. Only the next pick decides which point becomes current.
		/// </summary>
		private void SelectPointButton_Pressed(object sender, EventArgs e) {
			Enabled = false;
			if (bSelectPoint) {
				// end selection mode
				deselectJustPressedIgonore = true;
				ListButton.Visible = false;
				SetShowToOriginalSettings();
				drawImageClass.bSelectPoint = false;
				bSelectPoint = false;
				drawImageClass.gpsGetInfo.camClass.ShowText = false;
				drawImageClass.typeOfViewEnumZalriViaGPSEnum = previousTypeOfView;
				MenuButton_CloseButtons(true);
				drawImageClass.gpsGetInfo.ReDrawGround();
				mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
			} else {
				drawImageClass.gpsGetInfo.camClass.ShowText = true;
				SetShowToFalse();
				bSelectPoint = true;
				mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
				previousTypeOfView = drawImageClass.typeOfViewEnumZalriViaGPSEnum;
				drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView;
				MenuButton_CloseButtons(false);
				SelectPointButton.Visible = true;
				MenuButton.Visible = false;
				ListButton.Visible = true;

				drawImageClass.bSelectPoint = true;
				drawImageClass.gpsGetInfo.ReDrawGround();
				DrawToScreen();
			}
			Enabled = true;
		}
		#region extra methods
		/// <summary>
		/// Called when another form returns control. It reloads the documentation points, lifts the
		/// pause, turns the surface check back on, subscribes the feed and shows the form through
		/// Invoke, so any thread can call it.
		/// </summary>
		public override void runDiggingForm() {
			drawImageClass.setDocumentationStruct();
			bDoNotLogOnAgain = false;
			drawImageClass.updateExcavator.bSkipSurfaceCheck = false;
			mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
			Invoke(new ThreadStart(() => {
				Enabled = true;
				Visible = true;
				Activate();
			}));
		}
		
		/// <summary>
		/// Same resume without reloading documentation. The form is shown directly, so callers must
		/// be on the UI thread.
		/// </summary>
		internal void RunWithoutAnythingSpecial() {
			Enabled = true;
			Visible = true;
			Activate();
			bDoNotLogOnAgain = false;
			mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
		}
		
		/// <summary>
		/// Pauses the feed, then opens the documentation naming form if the project has no
		/// documentation yet, or else the documentation entry form. This form is only hidden; those
		/// forms get it back to resume later.
		/// </summary>
		private void StorePointButton_Pressed(object sender, EventArgs e) {
			ToDoBeforeGoingToDicumentWindow();
			if (mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationNames(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject).Length == 0) {
				DocumentationNameForm documentationNameForm = new DocumentationNameForm(mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, "", false, ZalriViaProjectsValues.ToReturnTo.MainMenuForm, this, true);
				try{
					documentationNameForm.Visible = true;
					documentationNameForm.Activate();
				} catch {}
			} else {
				UsefulFormClasses.GoToEnterDocumentationForm(mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject), ZalriViaProjectsValues.ToReturnTo.EnterProject, this);
			}
			Visible = false;
		}

		/// <summary>
		/// Must run before any documentation form opens. It disables the form, pauses the feed and
		/// turns automatic logging off through its button handler, so the button image matches.
		/// </summary>
		private void ToDoBeforeGoingToDicumentWindow() {
			Enabled = false;
			bDoNotLogOnAgain = true;
			mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
			if (drawImageClass.LogAutomatically) {
				AutomaticStorageButton_Pressed(this, new EventArgs());
			}
		}

		/// <summary>
		/// Builds the full record of a stored point: codes and remark from the documentation,
		/// machine, bucket, projection settings, bucket coordinate, time, fix quality, position,
		/// satellites and line data. The record is written to the project, and stored points are
		/// redrawn.
		/// </summary>
		public override void SetAndStoreDocumentationPoint(string sProjectNameIncoming, string sDocNameIncoming, bool dummy) {
			drawImageClass.bShowPointStored = true;
			docStruct = new DocumentationStruct();
			docStruct.sCode = mainMenuForm.zalriViaProjectSettingsIO.ReadDocumentationCode(sProjectNameIncoming, sDocNameIncoming);
			docStruct.Category = mainMenuForm.zalriViaProjectSettingsIO.ReadLastCategory(sProjectNameIncoming);
			docStruct.sCalculationCode = mainMenuForm.zalriViaProjectSettingsIO.ReadDocumentationCalculationCode(sProjectNameIncoming, sDocNameIncoming);
			docStruct.sRemark = mainMenuForm.zalriViaProjectSettingsIO.ReadDocumentationRemark(sProjectNameIncoming, sDocNameIncoming);
			docStruct.sTypeOfNmea = mainMenuForm.gmc.getStringsMethods.GetNMEAString(mainMenuForm.gpsInformation.GetNmeaFormat);
			docStruct.sMachineUsed = mainMenuForm.ex.GetCurrentExcavatorName;
			docStruct.sBucketUsed = mainMenuForm.ex.ReadCurrentBucket();
			docStruct.sProjection = mainMenuForm.gpsInformation.positionSystemStruct.sProjection;
			docStruct.sHelmertTransformation = mainMenuForm.gpsInformation.positionSystemStruct.sHelmert;
			docStruct.sXYZShift = mainMenuForm.gpsInformation.positionSystemStruct.sXYZ;
			docStruct.sGeoide = mainMenuForm.gpsInformation.positionSystemStruct.sGeoid;
			docStruct.dBucketPos = drawImageClass.updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 3);
			docStruct.dateTimePointStored = DateTime.Now;
			docStruct.GPS_FixQuality = mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality);
			docStruct.Longitude = mainMenuForm.gpsInformation.Longitude;
			docStruct.Latitude = mainMenuForm.gpsInformation.Latitude;
			docStruct.EllipsoidalHeight = mainMenuForm.gpsInformation.HeightAboveWGS84.ToString();
			docStruct.NumberOfSatellites = mainMenuForm.gpsInformation.NumberOfSatellites;

			docStruct.TypeOfDocumentation = (ClassDefinitions.CodeListClass.TypeOfDocumentation)mainMenuForm.zalriViaProjectSettingsIO.ReadTypeOfDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, sDocNameIncoming);
			docStruct.LineNumber = mainMenuForm.zalriViaProjectSettingsIO.ReadLineNumberDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, sDocNameIncoming);

			// The ORP NMEA format records GDOP from the first antenna. Every other format records
			// HDOP from the COM1 data.
			switch (mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat) {
				case NMEAFormat.ORP:
					docStruct.Dop = mainMenuForm.gpsInformation.GDOPAnt1;
					break;
				default:
					docStruct.Dop = mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP;
					break;
			}
			docStruct.TimeSinceLastCorrection = mainMenuForm.gpsInformation.TimeInSecondsSinceLastDGPSUpdate;
			docStruct.ElevationMask = mainMenuForm.gpsInformation.positionSystemStruct.iElevationMask;
			docStruct.ProjectName = mainMenuForm.zalriViaProjectSettingsIO.CurrentProject;

			mainMenuForm.zalriViaProjectSettingsIO.WritePointDocumentation(sProjectNameIncoming, sDocNameIncoming, docStruct, drawImageClass.fBucketHeightComparedToDiggingHeight, mainMenuForm);
			drawImageClass.ReDrawPointsStored = true;
		}

		/// <summary>
		/// Shows and enables the main menu before this form closes.
		/// </summary>
		private void MainMenuButton_Pressed(object sender, EventArgs e)
		{
			mainMenuForm.Visible = true;
			mainMenuForm.Activate();
			mainMenuForm.Enabled = true;
			DisposeAndClose();
		}

		/// <summary>
		/// Tears the form down in order: stop the sync thread, turn auto logging off, and set
		/// bDoNotLogOnAgain so that a running pass does not subscribe again. It then stops the
		/// timer, drops RTS and closes the port so the beeper goes quiet, and unhooks the sensor,
		/// mouse and button handlers. Finally the buttons, bitmaps, drawImageClass and the form
		/// itself are disposed.
		/// </summary>
		public override void DisposeAndClose(){
			try {
				if (readThread != null) { readThread.Abort();}
			} catch { }
			
			if (drawImageClass.LogAutomatically) {
				drawImageClass.LogAutomatically = false;
			}
			bDoNotLogOnAgain = true;
			if (windowsFormsTimer!=null) {
				windowsFormsTimer.Enabled = false;
                windowsFormsTimer.Tick -=new EventHandler(windowsFormsTimer_Tick);
				UseFulDisposeMethods.Dispose(windowsFormsTimer);
			}
			// RTS is lowered before Close, so the beeper is not left sounding.
			if (serialPort != null && serialPort.IsOpen) {
				serialPort.RtsEnable = false;
				serialPort.Close();
			}
			if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); }
			PictureBox_ZalriViaForm.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.PictureBox_ZalriViaForm_MouseUp);
			PictureBox_ZalriViaForm.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.PictureBox_ZalriViaForm_MouseDown);
			if (mainMenuForm != null) {
				mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
			}
			
			if (MenuButton != null) { MenuButton.Pressed -= new EventHandler(MenuButton_Pressed); }
			if (MeasureButton != null) { MeasureButton.Pressed -= new EventHandler(MeasureButton_Pressed); }
			if (SelectLineButton != null) { SelectLineButton.Pressed -= new EventHandler(SelectLineButton_Pressed); }
			if (DeselectLineButton != null) { DeselectLineButton.Pressed -= new EventHandler(DeselectLineButton_Pressed); }
			if (MoveLineButton != null) { MoveLineButton.Pressed -= new EventHandler(MoveLineButton_Pressed); }
			if (SelectPointButton != null) { SelectPointButton.Pressed -= new EventHandler(SelectPointButton_Pressed); }
			if (ListButton != null) { ListButton.Pressed -= new EventHandler(ListButton_Pressed); }
			if (CreateLineButton != null) { CreateLineButton.Pressed -= new EventHandler(CreateLineButton_Pressed); }
			if (MainMenuButton != null) { MainMenuButton.Pressed -= new EventHandler(MainMenuButton_Pressed); }
			if (WayPointButton != null) { WayPointButton.Pressed -= new EventHandler(WayPointButton_Pressed); }
			if (DXFLayerButton != null) { DXFLayerButton.Pressed -= new EventHandler(DXFLayerButton_Pressed); }
			if (AlignMapButton != null) { AlignMapButton.Pressed -= new EventHandler(AlignMapButton_Pressed); }
			if (ZoomPlussButton != null) { ZoomPlussButton.Pressed -= new EventHandler(ZoomPlussButton_Pressed); }
			if (FactorySettingsButton != null) { FactorySettingsButton.Pressed -= new EventHandler(FactorySettingsButton_Pressed); }
			if (ZoomMinusButton != null) { ZoomMinusButton.Pressed -= new EventHandler(ZoomMinusButton_Pressed); }
			if (CloseButton != null) { CloseButton.Pressed -= new EventHandler(CloseButton_Pressed); }
			if (ShortCutProjectsButton != null) { ShortCutProjectsButton.Pressed -= new EventHandler(ShortCutProjectsButton_Pressed); }
			if (ShortCutCorrectionSourceButton != null) { ShortCutCorrectionSourceButton.Pressed -= new EventHandler(ShortCutCorrectionSourceButton_Pressed); }
			if (QuickBucketButton != null) { QuickBucketButton.Pressed -= new EventHandler(QuickBucketButton_Pressed); }
			if (ViewButton != null) { ViewButton.Pressed -= new EventHandler(ViewButton_Pressed); }
			if (PreferencesButton != null) { PreferencesButton.Pressed -= new EventHandler(PreferenceButton_Pressed); }
			if (LogSystemButton != null) { LogSystemButton.Pressed -= new EventHandler(LogSystemButton_Pressed); }
			if (VerifyButton != null) { VerifyButton.Pressed -= new EventHandler(VerifyButton_Pressed); }
			if (ProjectInfoButton != null) { ProjectInfoButton.Pressed -= new EventHandler(ProjectInfoButton_Pressed); }
			if (GPSStatusButton != null) { GPSStatusButton.Pressed -= new EventHandler(GPSStatusButton_Pressed); }
			if (QuickRefPointBucketButton != null) { QuickRefPointBucketButton.Pressed -= new EventHandler(QuickRefPointBucketButton_Pressed); }
			if (DiggingSettingsButton != null) { DiggingSettingsButton.Pressed -= new EventHandler(DiggingSettingsButton_Pressed); }
			if (StorePointButton != null) { StorePointButton.Pressed -= new EventHandler(StorePointButton_Pressed); }
			if (AutomaticStorageButton != null) { AutomaticStorageButton.Pressed -= new EventHandler(AutomaticStorageButton_Pressed); }
			if (LastInfoButton != null) { LastInfoButton.Pressed -= new EventHandler(LastInfoButton_Pressed); }
			if (ReferenceLengthButton != null) { ReferenceLengthButton.Pressed -= new EventHandler(ReferenceLengthButton_Pressed); }
			if (OKButton != null) { OKButton.Pressed -= new EventHandler(OKButton_Pressed); }
			if (MenuButton != null) { MenuButton.Dispose(); }
			if (MainMenuButton != null) { MainMenuButton.Dispose(); }
			if (DiggingSettingsButton != null) { DiggingSettingsButton.Dispose(); }
			if (PreferencesButton != null) { PreferencesButton.Dispose(); }
			if (LogSystemButton != null) { LogSystemButton.Dispose(); }
			if (VerifyButton != null) { VerifyButton.Dispose(); }
			if (ViewButton != null) { ViewButton.Dispose(); }
			if (WayPointButton != null) { WayPointButton.Dispose(); }
			if (DXFLayerButton != null) { DXFLayerButton.Dispose(); }
			if (AlignMapButton != null) { AlignMapButton.Dispose(); }
			if (CloseButton != null) { CloseButton.Dispose(); }
			if (ZoomMinusButton != null) { ZoomMinusButton.Dispose(); }
			if (ZoomPlussButton != null) { ZoomPlussButton.Dispose(); }
			if (FactorySettingsButton != null) { FactorySettingsButton.Dispose(); }
			if (ShortCutProjectsButton != null) { ShortCutProjectsButton.Dispose(); }
			if (ShortCutCorrectionSourceButton != null) { ShortCutCorrectionSourceButton.Dispose(); }
			if (QuickBucketButton != null) { QuickBucketButton.Dispose(); }
			if (GPSStatusButton != null) { GPSStatusButton.Dispose(); }
			if (ProjectInfoButton != null) { ProjectInfoButton.Dispose(); }
			if (QuickRefPointBucketButton != null) { QuickRefPointBucketButton.Dispose(); }
			if (MeasureButton != null) { MeasureButton.Dispose(); }
			if (SelectLineButton != null) { SelectLineButton.Dispose(); }
			if (DeselectLineButton != null) { DeselectLineButton.Dispose(); }
			if (MoveLineButton != null) { MoveLineButton.Dispose(); }
			if (SelectPointButton != null) { SelectPointButton.Dispose(); }
			if (ListButton != null) { ListButton.Dispose(); }
			if (CreateLineButton != null) { CreateLineButton.Dispose();}
			if (StorePointButton != null) { StorePointButton.Dispose(); }
			if (AutomaticStorageButton != null) { AutomaticStorageButton.Dispose(); }
			if (LastInfoButton != null) { LastInfoButton.Dispose(); }
			if (OKButton != null) { OKButton.Dispose(); }
			if (ReferenceLengthButton != null) { ReferenceLengthButton.Dispose(); }
			if (MenuOpenPicture != null) {MenuOpenPicture.Dispose();}
			if (MenuClosePicture != null) {MenuClosePicture.Dispose();}
			if (drawImageClass!=null) {drawImageClass.Dispose();}
			UseFulDisposeMethods.CloseAndDispose(this);
		}
		#endregion
#region create portrait layout and obejcts
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e) {
			base.OnPaintBackground(e);
		}

		#region extra methods
		/// <summary>
		/// Closes the menu. With normalOperation false, used when a mode starts, every optional
		/// button is hidden. With true, the store, auto-store, align, last-info and zoom buttons
		/// follow their show settings. Align and zoom show only in 3D, TopView and MapView, and the
		/// zoom pair stacks above align when align is visible.
		/// </summary>
		private void MenuButton_CloseButtons(bool normalOperation) {
			switch (mainMenuForm.colorToSHow) {
				case ColorToShow.Regular:
					MenuButton.Image = MenuOpenPicture;
					break;
				case ColorToShow.Dark:
					break;
				case ColorToShow.Darker:
					break;
			}

			MainMenuButton.Visible = false;
			MenuButton.Visible = true;
			DiggingSettingsButton.Visible = false;
			MenuButton.ButtonPressed = false;
			MeasureButton.Visible = false;
			SelectLineButton.Visible = false;
			ListButton.Visible = false;
			MoveLineButton.Visible = false;
			SelectPointButton.Visible = false;
			CreateLineButton.Visible = false;
			UpButton.Visible = false;
			DownButton.Visible = false;
			RightButton.Visible = false;
			LeftButton.Visible = false;
			if (mainMenuForm.ex.ReadShowStoreButton() && normalOperation != false) {
				StorePointButton.Visible = true;
			} else {
				StorePointButton.Visible = false;
			}
			if (mainMenuForm.ex.ReadShowAutoStoreButton() && normalOperation != false) {
				AutomaticStorageButton.Visible = true;
			} else {
				AutomaticStorageButton.Visible = false;
			}
			if (mainMenuForm.ex.ReadShowAlignButton() && normalOperation != false) {
				switch (drawImageClass.typeOfViewEnumZalriViaGPSEnum) {
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD:
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView:
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView:
						AlignMapButton.Visible = true;
						break;
					default:
						AlignMapButton.Visible = false;
						break;
				}
			} else {
				AlignMapButton.Visible = false;
			}
			if (mainMenuForm.ex.ReadShowLastInfoButton() && normalOperation != false) {
				LastInfoButton.Visible = true;
			} else {
				LastInfoButton.Visible = false;
			}
			ReferenceLengthButton.Visible = false;
			PreferencesButton.Visible = false;
			LogSystemButton.Visible = false;
			VerifyButton.Visible = false;
			ViewButton.Visible = false;
			WayPointButton.Visible = false;
			DXFLayerButton.Visible = false;
			CloseButton.Visible = false;
			if (mainMenuForm.ex.ReadShowZoomButton() && normalOperation != false) {
				switch (drawImageClass.typeOfViewEnumZalriViaGPSEnum) {
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD:
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView:
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView:
						ZoomPlussButton.Visible = true;
						ZoomMinusButton.Visible = true;
						ZoomMinusButton.BringToFront();
						ZoomPlussButton.BringToFront();
						break;
					default:
						ZoomPlussButton.Visible = false;
						ZoomMinusButton.Visible = false;
						break;
				}
				if (AlignMapButton.Visible) {
					ZoomMinusButton.SetNewLocation(SizeAndLocationClass.GetLocationAboveControl(AlignMapButton));
					ZoomPlussButton.SetNewLocation(SizeAndLocationClass.GetLocationAboveControl(ZoomMinusButton));
				}
			} else {
				ZoomPlussButton.Visible = false;
				ZoomMinusButton.Visible = false;
			}
			FactorySettingsButton.Visible = false;
			ShortCutProjectsButton.Visible = false;
			ShortCutCorrectionSourceButton.Visible = false;
			QuickBucketButton.Visible = false;
			ProjectInfoButton.Visible = false;
			GPSStatusButton.Visible = false;
			QuickRefPointBucketButton.Visible = false;
			OKButton.Visible = false;
		}
		private void ZoomPlussAndAlign() {
			if (mainMenuForm.ex.ReadShowAlignButton()) {
				switch (drawImageClass.typeOfViewEnumZalriViaGPSEnum) {
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD:
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView:
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView:
						AlignMapButton.Visible = true;
						break;
					default:
						AlignMapButton.Visible = false;
						break;
				}
			} else {
				AlignMapButton.Visible = false;
			}
			if (mainMenuForm.ex.ReadShowZoomButton()) {
				switch (drawImageClass.typeOfViewEnumZalriViaGPSEnum) {
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD:
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView:
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView:
						ZoomPlussButton.Visible = true;
						ZoomMinusButton.Visible = true;
						ZoomMinusButton.BringToFront();
						ZoomPlussButton.BringToFront();
						break;
					default:
						ZoomPlussButton.Visible = false;
						ZoomMinusButton.Visible = false;
						break;
				}
				if (AlignMapButton.Visible) {
					ZoomMinusButton.SetNewLocation(SizeAndLocationClass.GetLocationAboveControl(AlignMapButton));
					ZoomPlussButton.SetNewLocation(SizeAndLocationClass.GetLocationAboveControl(ZoomMinusButton));
				}
			} else {
				ZoomPlussButton.Visible = false;
				ZoomMinusButton.Visible = false;
			}
		}
		/// <summary>
		/// In the open menu, the demo arrows show only in demo or 2D mode, and the
		/// correction-source shortcut only for a ZalriVia GNSS receiver.
		/// </summary>
		private void MenuButton_OpenButtons() {

			switch (mainMenuForm.colorToSHow) {
				case ColorToShow.Regular:
					MenuButton.Image = MenuClosePicture;
					break;
				case ColorToShow.Dark:
					break;
				case ColorToShow.Darker:
					break;
			}
			MainMenuButton.Visible = true;
			MenuButton.Visible = true;
			if (UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum)) {
				UpButton.Visible = true;
				DownButton.Visible = true;
				RightButton.Visible = true;
				LeftButton.Visible = true;
			}
			DiggingSettingsButton.Visible = true;
			MenuButton.ButtonPressed = true;
			MeasureButton.Visible = true;
			SelectLineButton.Visible = true;
			MoveLineButton.Visible = false;
			ListButton.Visible = false;
			// The select-line button is hidden when there are no background maps, unless the mode
			// is Land_XML_StringLines, whose chooser does not use them.
			if (mainMenuForm.zalriViaBackGroundMapStruct.Length < 1 && digModeZalriViaGPS != DiggingModes_ZalriViaGPS.Land_XML_StringLines) {
				MoveLineButton.Visible = false;
				SelectLineButton.Visible = false;
			}
			SelectPointButton.Visible = true;
			CreateLineButton.Visible = true;
			ListButton.Visible = false;
			if (!UsefulBoolMethods.ShowSelectPointButton(digModeZalriViaGPS, mainMenuForm.zalriViaBackGroundMapStruct.Length)) {
				SelectPointButton.Visible = false;
			}
			if (!UsefulBoolMethods.ShowCreateLineTButton(digModeZalriViaGPS, mainMenuForm.zalriViaBackGroundMapStruct.Length)) {
				CreateLineButton.Visible = false;
			}

			StorePointButton.Visible = true;
			AutomaticStorageButton.Visible = false;
			LastInfoButton.Visible = false;
			ViewButton.Visible = true;
			// The reference-length button is added only when the dig-length helper accepts the
			// current length flag and bucket-tip part.
			if (UsefulBoolMethods.ShowDigLengthButton(drawImageClass.bShowDiggingLength, drawImageClass.updateExcavator.partOfBucketTipToUse)) {
				ReferenceLengthButton.Visible = true;
			}
			WayPointButton.Visible = true;
			DXFLayerButton.Visible = showDXFLayerButton;
			AlignMapButton.Visible = true;
			CloseButton.Visible = false;
			ZoomMinusButton.Visible = false;
			ZoomPlussButton.Visible = false;
			FactorySettingsButton.Visible = false;
			ShortCutProjectsButton.Visible = true;
			if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS) {
				ShortCutCorrectionSourceButton.Visible = true;
			}
			QuickBucketButton.Visible = true;
			PreferencesButton.Visible = true;
			if (mainMenuForm.ShowLogButtonInDiggingWindow) {
				LogSystemButton.Visible = true;
			}
			VerifyButton.Visible = true;
			GPSStatusButton.Visible = true;
			ProjectInfoButton.Visible = true;
			QuickRefPointBucketButton.Visible = true;
			OKButton.Visible = false;
		}
		/// <summary>
		/// Waypoint layout: every button is hidden except OK, which returns to the normal menu.
		/// </summary>
		private void OnlyOkButtonVisible() {
			MainMenuButton.Visible = false;
			MenuButton.Visible = false;
			DiggingSettingsButton.Visible = false;
			MenuButton.ButtonPressed = false;
			MeasureButton.Visible = false;
			ListButton.Visible = false;
			SelectLineButton.Visible = false;
			MoveLineButton.Visible = false;
			SelectPointButton.Visible = false;
			CreateLineButton.Visible = false;
			ReferenceLengthButton.Visible = false;
			StorePointButton.Visible = false;
			AutomaticStorageButton.Visible = false;
			LastInfoButton.Visible = false;
			ViewButton.Visible = false;
			WayPointButton.Visible = false;
			DXFLayerButton.Visible = false;
			AlignMapButton.Visible = false;
			CloseButton.Visible = false;
			ZoomPlussButton.Visible = false;
			FactorySettingsButton.Visible = false;
			ZoomMinusButton.Visible = false;
			ShortCutProjectsButton.Visible = false;
			ShortCutCorrectionSourceButton.Visible = false;
			QuickBucketButton.Visible = false;
			PreferencesButton.Visible = false;
			LogSystemButton.Visible = false;
			VerifyButton.Visible = false;
			ProjectInfoButton.Visible = false;
			GPSStatusButton.Visible = false;
			QuickRefPointBucketButton.Visible = false;
			UpButton.Visible = false;
			DownButton.Visible = false;
			RightButton.Visible = false;
			LeftButton.Visible = false;
			OKButton.Visible = true;
		}

		#endregion
		#endregion

		#region regular methods to update windows layout
		/// <summary>
		/// Disposes the designer container when disposing is true, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer settings for a 638×455 client size with DPI scaling. KeyPreview lets the form
		/// receive key events before its child controls.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.KeyPreview = true;
			this.Name = "ZalriVia_GPS_DiggingForm";
			this.Text = "ZalriVia_GPS_DiggingForm";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
