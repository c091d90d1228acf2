/*
 * A full-screen digging window that draws the excavator and the project design through
 * DrawImageClass, in 2D, 3D, top or map view, and turns operator taps into camera moves,
 * selections and stored survey points. Drawing is driven by
 * mainMenuForm.serialPortSupervisor.NewSensorData. Each event detaches the handler, runs
 * OnNewSensorData on a Task that marshals back to the UI thread, draws one frame, and reattaches
 * only when no selection mode is active and bDoNotLogOnAgain is false. At most one sensor event is
 * handled at a time, and modes or child forms pause updates by detaching the handler or by setting
 * that flag. Mode buttons swap the visible button set through MenuButton_CloseButtons and
 * MenuButton_OpenButtons, saving the current view in previousTypeOfView and restoring it on exit.
 * A background DoSqlWork task, gated by syncFinished under lockSyncFinished, syncs with the office
 * database, and a 10 ms forms timer pulses the RTS line of a serial port as a beeper.
 */
using TypeOfDocumentation = ZalriVia.Business.Entities.CodeList.TypeOfDocumentation;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.Business.Entities;
using ZalriVia.Business.Kinematics;
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.DrawingClasses;
using ZalriVia.DrawingClasses.GPS_Classes;
using ZalriVia.Enums;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.Rtcm3;
using ZalriVia.GnssPositioning;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Digging.Documentation;
using TorlaLin.Forms.Digging.DiggingSettings;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.GNSS.StoreCoordinates;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.BucketSettings;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup;
using TorlaLin.Forms.Verification;
using TorlaLin.HelpClasses;
using TorlaLin.Mathematics;
using TorlaLin.Structs;
using TorlaLin.Text;
using Microsoft.DirectX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using static ZalriVia.DrawingClasses.DrawImageClass;
using ZalriVia.GraphicClasses;
using RentaDex.TimeDP;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.NewDocumentation;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using DateTimeDP = RentaDex.TimeDP.DateTimeDP;
using MessageOperations = ZalriVia.DatabaseOperationsZalriViaCloud.MessageOperations;
using static ZalriVia.Business.Entities.CodeList;
using static ClassDefinitions.SiteClass;

namespace ZalriVia.Forms.Digging
{
	public class DiggingForm3D : DiggingFormBase
	{
		/// <summary>
		/// Construction order matters. The colour and waypoint flag are set before
		/// InitializeComponent. digModeZalriViaGPS and showDXFLayerButton are readonly, so they can
		/// only be assigned here, and both must be set before AddControlsAndCreateObjects. That
		/// method builds the buttons, and ButtonSettings and MenuButton_OpenButtons read these
		/// fields.
		/// </summary>
		public DiggingForm3D(MainMenuForm mainMenuFormIncoming, bool isWaypointActive)
		{
			this.mainMenuForm = mainMenuFormIncoming;
			// The colour is stored on the shared mainMenuForm. MenuButton_CloseButtons and
			// MenuButton_OpenButtons check it for ColorToShow.Night, which is the only case where
			// they swap the menu arrow picture.
			this.mainMenuForm.colorToSHow = this.mainMenuForm.ex.Read_DiggingWindowColor(this.mainMenuForm.ex.GetCurrentExcavatorName);
			this._isWaypointActive = isWaypointActive;
			this.InitializeComponent();
			this.digModeZalriViaGPS = this.mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
			// The layer button is offered only when the value returned by ReadDXFLayer has a
			// Length greater than one. A length of 0 or 1 keeps DXFLayerButton hidden whenever the
			// menu opens.
			this.showDXFLayerButton = (this.mainMenuForm.zalriViaProjectSettingsIO.ReadDXFLayer(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject).Length > 1);
			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Reads shared digging setting 19 as text and matches it against the enum member names.
		/// Any other text, including an empty string, falls through to NoSound. The match is exact,
		/// so case or spacing differences also give NoSound.
		/// </summary>
		private void SetSoundSettings()
		{
			// C# evaluates arguments left to right. ReturnPath_SharedDiggingSettings therefore
			// writes bLengthMeasurement through its out parameter before the second argument reads
			// that same field.
			string text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(19, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
			if (text == SoundSetting.SoundWhenBelowTarget.ToString())
			{
				this.soundSettingEnum = SoundSetting.SoundWhenBelowTarget;
				return;
			}
			if (SoundSetting.SoundBothBelowAndOn.ToString() == text)
			{
				this.soundSettingEnum = SoundSetting.SoundBothBelowAndOn;
				return;
			}
			if (text == SoundSetting.SoundWhenOnTarget.ToString())
			{
				this.soundSettingEnum = SoundSetting.SoundWhenOnTarget;
				return;
			}
			this.soundSettingEnum = SoundSetting.NoSound;
		}

		/// <summary>
		/// The order of the tests sets priority for a tap or drag on the picture. Camera-turn mode
		/// comes first, then a tap that must be ignored, then a drag to pan, then the quick
		/// bucket-tip picker, then the line, point and create-line selection modes, then a tap on
		/// the bucket view. Any other tap cycles the view. The form is disabled while a tap is
		/// handled, so further input is dropped until the handling returns.
		/// </summary>
		private void PictureBox_ZalriViaForm_MouseUp(object sender, MouseEventArgs e)
		{
			// While the turning arrows are drawn, every release adjusts the camera from the
			// release position. The ground is rebuilt and the frame drawn at once, because the
			// sensor loop is paused in this mode.
			if (this.drawImageClass.DrawArrowsForTurningCamera)
			{
				base.Enabled = false;
				this.drawImageClass.AdjustCamera(e);
				this.drawImageClass.gpsGetInfo.ReDrawGround();
				this.DrawToScreen();
				base.Enabled = true;
				return;
			}
			// Leaving a selection mode sets deselectJustPressedIgonore. The next release on the
			// picture is then swallowed once and only clears the press state and hides the "move
			// machine" overlay.
			if (this.deselectJustPressedIgonore)
			{
				this.deselectJustPressedIgonore = false;
				this.downLast = false;
				this.timerPictureBox.Visible = false;
				return;
			}
			this.downLast = false;
			this.timerPictureBox.Visible = false;
			base.Enabled = false;
			// A press held longer than limitMove (0.5 in _highPerformanceTimer units, counted from
			// the reset in MouseDown) counts as a drag. Drags never pan while a selection mode is
			// active, so that taps there always select.
			if (this._highPerformanceTimer.TimeElapsed() > this.limitMove && !this.InSelectionWindow())
			{
				// pMouseDownPoint is reused to hold the drag vector, release minus press. For
				// example, a press at (100,200) and a release at (160,120) leave (60,-80).
				this.pMouseDownPoint.X = e.X - this.pMouseDownPoint.X;
				this.pMouseDownPoint.Y = e.Y - this.pMouseDownPoint.Y;
				// Each axis of the drag becomes a percentage of the screen, and the mean of the
				// two is the move amount. The multiplication by 100 is done in int before the
				// float division. On a 1280x800 screen, a drag of (64,-80) gives 5 and 10, so the
				// amount is 7.5.
				float num = (Math.Abs(this.pMouseDownPoint.X) * 100) / (float)this.mainMenuForm.ComputerScreenResolution.Width;
				float num2 = (Math.Abs(this.pMouseDownPoint.Y) * 100) / (float)this.mainMenuForm.ComputerScreenResolution.Height;
				TypeOfViewEnumZalriViaGPSEnum typeOfViewEnumZalriViaGPSEnum = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
				if (typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.TopView || typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.MapView)
				{
					// Atan2 receives X first, so the angle is measured from the +Y screen axis
					// toward +X. The drag (60,-80) gives about 2.50 radians. The camera vectors
					// are rebuilt after the move and before the ground is redrawn.
					this.drawImageClass.gpsGetInfo.camClass.MoveTopView((float)Math.Atan2(this.pMouseDownPoint.X, this.pMouseDownPoint.Y), (num2 + num) / 2f);
					this.drawImageClass.SetCameraVectorsTopView();
					this.drawImageClass.gpsGetInfo.ReDrawGround();
					this.DrawToScreen();
				}
				else if (typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.ThreeD)
				{
					this.drawImageClass.gpsGetInfo.camClass.MoveThreeD((float)Math.Atan2(this.pMouseDownPoint.X, this.pMouseDownPoint.Y), (num2 + num) / 2f);
					this.drawImageClass.SetCameraVectorsThreeD();
					this.drawImageClass.gpsGetInfo.ReDrawGround();
					this.DrawToScreen();
				}
				else if (typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.TwoD)
				{
					// The 2D branch only updates drawImageClass. The return below skips the
					// trailing redraw check at the end of the method.
					this.drawImageClass.MoveTwoD((float)Math.Atan2(this.pMouseDownPoint.X, this.pMouseDownPoint.Y), (num2 + num) / 2f);
				}
				base.Enabled = true;
				return;
			}
			else if (this.bQuickRefBucket)
			{
				Point bucketTipPointBucketView = this.drawImageClass.updateExcavator.GetBucketTipPointBucketView(PartOfBucketTipToUse.Left);
				Point bucketTipPointBucketView2 = this.drawImageClass.updateExcavator.GetBucketTipPointBucketView(PartOfBucketTipToUse.Middle);
				Point bucketTipPointBucketView3 = this.drawImageClass.updateExcavator.GetBucketTipPointBucketView(PartOfBucketTipToUse.Right);
				PartOfBucketTipToUse partOfBucketTipToUse = this.drawImageClass.updateExcavator.partOfBucketTipToUse;
				// A tap exactly as far from the left tip as from the middle does not pass this
				// strict comparison. It falls through to the right-versus-middle test.
				if (MathLibrary.GetDistanceBetweenPoints(new Point(e.X, e.Y), bucketTipPointBucketView) < MathLibrary.GetDistanceBetweenPoints(new Point(e.X, e.Y), bucketTipPointBucketView2))
				{
					if (partOfBucketTipToUse == PartOfBucketTipToUse.Left)
					{
						this.drawImageClass.bShowDiggingLength = true;
						this.drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.LeftAndRight;
						this.mainMenuForm.ex.Write_PartOfBucket(this.mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.LeftAndRight);
					}
					else
					{
						this.drawImageClass.bShowDiggingLength = this.mainMenuForm.ex.DigSet_ReturnBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(23, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
						this.drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.Left;
						this.mainMenuForm.ex.Write_PartOfBucket(this.mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.Left);
					}
				}
				else if (MathLibrary.GetDistanceBetweenPoints(new Point(e.X, e.Y), bucketTipPointBucketView3) < MathLibrary.GetDistanceBetweenPoints(new Point(e.X, e.Y), bucketTipPointBucketView2))
				{
					if (partOfBucketTipToUse == PartOfBucketTipToUse.Right)
					{
						this.drawImageClass.bShowDiggingLength = true;
						this.drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.LeftAndRight;
						this.mainMenuForm.ex.Write_PartOfBucket(this.mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.LeftAndRight);
					}
					else
					{
						this.drawImageClass.bShowDiggingLength = this.mainMenuForm.ex.DigSet_ReturnBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(23, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
						this.drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.Right;
						this.mainMenuForm.ex.Write_PartOfBucket(this.mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.Right);
					}
				}
				else if (partOfBucketTipToUse == PartOfBucketTipToUse.Middle)
				{
					this.drawImageClass.bShowDiggingLength = true;
					this.drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.LeftAndRight;
					this.mainMenuForm.ex.Write_PartOfBucket(this.mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.LeftAndRight);
				}
				else
				{
					this.drawImageClass.bShowDiggingLength = this.mainMenuForm.ex.DigSet_ReturnBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(23, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
					this.drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.Middle;
					this.mainMenuForm.ex.Write_PartOfBucket(this.mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.Middle);
				}
			}
			else if (this.bSelectLine)
			{
				if (this.digModeZalriViaGPS == DiggingModes_ZalriViaGPS.LandXML_LineAndPoints || this.digModeZalriViaGPS == DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
				{
					this.drawImageClass.SelectNearestLinePointsAndLines(e.X, e.Y);
				}
				else
				{
					this.drawImageClass.SelectNearestLine(e.X, e.Y);
					this.drawImageClass.SetCurrentBackGroundMap();
				}
				this.drawImageClass.gpsGetInfo.ReDrawGround();
				this.DrawToScreen();
			}
			else if (this.bSelectPoint)
			{
				this.drawImageClass.SelectNearestPoint(e.X, e.Y);
				this.drawImageClass.gpsGetInfo.ReDrawGround();
				this.DrawToScreen();
			}
			else if (this.bCreateLine)
			{
				if (!this.bFirstPointSelectedCreateLine)
				{
					this.drawImageClass.SelectNearestPoint(e.X, e.Y);
					this.ToDoWhenSelectFirstPointCreateLine();
				}
				else
				{
					this.drawImageClass.SelectNearestPointForCreateLine(e.X, e.Y);
					this.drawImageClass.gpsGetInfo.ReDrawGround();
					this.DrawToScreen();
				}
			}
			else if (UsefulBoolMethods.InsideRectangle(e.X, e.Y, this.drawImageClass.OriginalBucketViewSize))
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
			else
			{
				// Any tap that matched nothing above cycles the view, exactly as ViewButton does.
				this.ToDoWhenChangingView();
			}
			// The immediate redraw happens only in these sensor status states on mainMenuForm: not
			// running, startup verification running, or startup verification succeeded. In other
			// states the tap changes state, but this method draws nothing.
			if (this.mainMenuForm.bjornsSensorWhenNotStartup == BjornsSensorStatusWhenNotStartup.NotRunning || this.mainMenuForm.bjornsSensorStartupStatus == BjornsSensorStartupStatusEnum.StartupVerificationRunning || this.mainMenuForm.bjornsSensorStartupStatus == BjornsSensorStartupStatusEnum.StartupVerificationSucceeded)
			{
				this.DrawToScreen();
			}
			base.Enabled = true;
		}

		/// <summary>
		/// True while any of the three picking modes is active. MouseUp uses it so that a long
		/// press in these modes selects instead of panning.
		/// </summary>
		private bool InSelectionWindow()
		{
			return this.bSelectLine || this.bSelectPoint || this.bCreateLine;
		}

		/// <summary>
		/// Marks the start point of a new line as chosen. Clearing drawImageClass.bSelectPoint and
		/// setting bFirstPointSelectedCreateLine moves later taps to the second-point path in
		/// MouseUp and in ListButton_Pressed.
		/// </summary>
		public override void ToDoWhenSelectFirstPointCreateLine()
		{
			this.drawImageClass.gpsGetInfo.ReDrawGround();
			this.DrawToScreen();
			this.bFirstPointSelectedCreateLine = true;
			this.drawImageClass.bSelectPoint = false;
		}

		/// <summary>
		/// Ticks at the timer interval, 10 ms at start and 50 or 100 ms once MakeSound has run. It
		/// does nothing unless SetupBeeper opened the serial port and set beeperOK.
		/// </summary>
		private void windowsFormsTimer_Tick(object sender, EventArgs e)
		{
			if (this.beeperOK)
			{
				this.LetTheSoundsFlyWhenDigging();
			}
		}

		/// <summary>
		/// Tears the window down on the UI thread. It stops automatic logging, pauses sensor
		/// handling, releases the beeper, detaches every handler, disposes buttons, bitmaps and
		/// drawImageClass, and then closes the form. If the form is already disposed when the call
		/// is marshalled, the exception is logged and nothing else runs.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (base.InvokeRequired)
			{
				try
				{
					base.Invoke(new MethodInvoker(this.DisposeAndClose));
				}
				catch (ObjectDisposedException ex)
				{
					ExceptionLogger.LogToFile(ex);
				}
				return;
			}
			if (this.drawImageClass.LogAutomatically)
			{
				this.drawImageClass.LogAutomatically = false;
			}
			// Setting bDoNotLogOnAgain stops a sensor event that is already running from
			// reattaching its handler to a form that is closing.
			this.bDoNotLogOnAgain = true;
			UseFulDisposeMethods.Dispose(this.calulator);
			// The timer is disabled and its Tick detached before disposal. This way no beeper tick
			// can run against the serial port after it is closed.
			if (this.windowsFormsTimer != null)
			{
				this.windowsFormsTimer.Enabled = false;
				this.windowsFormsTimer.Tick -= this.windowsFormsTimer_Tick;
				UseFulDisposeMethods.Dispose(this.windowsFormsTimer);
			}
			// RTS is dropped before the port closes, so the beeper line is left low.
			if (this.serialPort != null && this.serialPort.IsOpen)
			{
				this.serialPort.RtsEnable = false;
				this.serialPort.Close();
			}
			if (this.mainMenuForm != null)
			{
				this.mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData;
			}
			// Mouse handlers are detached before the buttons and drawImageClass are disposed, so
			// no input can reach them afterwards.
			this.PictureBox_ZalriViaForm.MouseUp -= this.PictureBox_ZalriViaForm_MouseUp;
			this.PictureBox_ZalriViaForm.MouseDown -= this.PictureBox_ZalriViaForm_MouseDown;
			if (this.mainMenuForm != null)
			{
				this.mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData;
			}
			if (this.MenuButton != null)
			{
				this.MenuButton.Pressed -= this.MenuButton_Pressed;
			}
			if (this.MeasureButton != null)
			{
				this.MeasureButton.Pressed -= this.MeasureButton_Pressed;
			}
			if (this.SelectLineButton != null)
			{
				this.SelectLineButton.Pressed -= this.SelectLineButton_Pressed;
			}
			if (this.DeselectLineButton != null)
			{
				this.DeselectLineButton.Pressed -= this.DeselectLineButton_Pressed;
			}
			if (this.MoveLineButton != null)
			{
				this.MoveLineButton.Pressed -= this.MoveLineButton_Pressed;
			}
			if (this.SelectPointButton != null)
			{
				this.SelectPointButton.Pressed -= this.SelectPointButton_Pressed;
			}
			if (this.ListButton != null)
			{
				this.ListButton.Pressed -= this.ListButton_Pressed;
			}
			if (this.CreateLineButton != null)
			{
				this.CreateLineButton.Pressed -= this.CreateLineButton_Pressed;
			}
			if (this.MainMenuButton != null)
			{
				this.MainMenuButton.Pressed -= this.MainMenuButton_Pressed;
			}
			if (this.WayPointButton != null)
			{
				this.WayPointButton.Pressed -= this.WayPointButton_Pressed;
			}
			if (this.DXFLayerButton != null)
			{
				this.DXFLayerButton.Pressed -= this.DXFLayerButton_Pressed;
			}
			if (this.AlignMapButton != null)
			{
				this.AlignMapButton.Pressed -= this.AlignMapButton_Pressed;
			}
			if (this.ZoomPlussButton != null)
			{
				this.ZoomPlussButton.Pressed -= this.ZoomPlussButton_Pressed;
			}
			if (this.FactorySettingsButton != null)
			{
				this.FactorySettingsButton.Pressed -= this.FactorySettingsButton_Pressed;
			}
			if (this.ZoomMinusButton != null)
			{
				this.ZoomMinusButton.Pressed -= this.ZoomMinusButton_Pressed;
			}
			if (this.CloseButton != null)
			{
				this.CloseButton.Pressed -= this.CloseButton_Pressed;
			}
			if (this.ShortCutProjectsButton != null)
			{
				this.ShortCutProjectsButton.Pressed -= this.ShortCutProjectsButton_Pressed;
			}
			if (this.ShortCutCorrectionSourceButton != null)
			{
				this.ShortCutCorrectionSourceButton.Pressed -= this.ShortCutCorrectionSourceButton_Pressed;
			}
			if (this.QuickBucketButton != null)
			{
				this.QuickBucketButton.Pressed -= this.QuickBucketButton_Pressed;
			}
			if (this.ViewButton != null)
			{
				this.ViewButton.Pressed -= this.ViewButton_Pressed;
			}
			if (this.PreferencesButton != null)
			{
				this.PreferencesButton.Pressed -= this.PreferenceButton_Pressed;
			}
			if (this.LogSystemButton != null)
			{
				this.LogSystemButton.Pressed -= this.LogSystemButton_Pressed;
			}
			if (this.VerifyButton != null)
			{
				this.VerifyButton.Pressed -= this.VerifyButton_Pressed;
			}
			if (this.ProjectInfoButton != null)
			{
				this.ProjectInfoButton.Pressed -= this.ProjectInfoButton_Pressed;
			}
			if (this.GPSStatusButton != null)
			{
				this.GPSStatusButton.Pressed -= this.GPSStatusButton_Pressed;
			}
			if (this.QuickRefPointBucketButton != null)
			{
				this.QuickRefPointBucketButton.Pressed -= this.QuickRefPointBucketButton_Pressed;
			}
			if (this.DiggingSettingsButton != null)
			{
				this.DiggingSettingsButton.Pressed -= this.DiggingSettingsButton_Pressed;
			}
			if (this.StorePointButton != null)
			{
				this.StorePointButton.Pressed -= this.StorePointButton_Pressed;
			}
			if (this.AutomaticStorageButton != null)
			{
				this.AutomaticStorageButton.Pressed -= this.AutomaticStorageButton_Pressed;
			}
			if (this.LastInfoButton != null)
			{
				this.LastInfoButton.Pressed -= this.LastInfoButton_Pressed;
			}
			if (this.ReferenceLengthButton != null)
			{
				this.ReferenceLengthButton.Pressed -= this.ReferenceLengthButton_Pressed;
			}
			if (this.OKButton != null)
			{
				this.OKButton.Pressed -= this.OKButton_Pressed;
			}
			// Disposal starts only after every Pressed handler has been removed above. A button
			// that is still raising an event cannot then call back into a half-disposed form.
			if (this.MenuButton != null)
			{
				this.MenuButton.Dispose();
			}
			if (this.MainMenuButton != null)
			{
				this.MainMenuButton.Dispose();
			}
			if (this.DiggingSettingsButton != null)
			{
				this.DiggingSettingsButton.Dispose();
			}
			if (this.PreferencesButton != null)
			{
				this.PreferencesButton.Dispose();
			}
			if (this.LogSystemButton != null)
			{
				this.LogSystemButton.Dispose();
			}
			if (this.VerifyButton != null)
			{
				this.VerifyButton.Dispose();
			}
			if (this.ViewButton != null)
			{
				this.ViewButton.Dispose();
			}
			if (this.WayPointButton != null)
			{
				this.WayPointButton.Dispose();
			}
			if (this.DXFLayerButton != null)
			{
				this.DXFLayerButton.Dispose();
			}
			if (this.AlignMapButton != null)
			{
				this.AlignMapButton.Dispose();
			}
			if (this.CloseButton != null)
			{
				this.CloseButton.Dispose();
			}
			if (this.ZoomMinusButton != null)
			{
				this.ZoomMinusButton.Dispose();
			}
			if (this.ZoomPlussButton != null)
			{
				this.ZoomPlussButton.Dispose();
			}
			if (this.FactorySettingsButton != null)
			{
				this.FactorySettingsButton.Dispose();
			}
			if (this.ShortCutProjectsButton != null)
			{
				this.ShortCutProjectsButton.Dispose();
			}
			if (this.ShortCutCorrectionSourceButton != null)
			{
				this.ShortCutCorrectionSourceButton.Dispose();
			}
			if (this.QuickBucketButton != null)
			{
				this.QuickBucketButton.Dispose();
			}
			if (this.GPSStatusButton != null)
			{
				this.GPSStatusButton.Dispose();
			}
			if (this.ProjectInfoButton != null)
			{
				this.ProjectInfoButton.Dispose();
			}
			if (this.QuickRefPointBucketButton != null)
			{
				this.QuickRefPointBucketButton.Dispose();
			}
			if (this.MeasureButton != null)
			{
				this.MeasureButton.Dispose();
			}
			if (this.SelectLineButton != null)
			{
				this.SelectLineButton.Dispose();
			}
			if (this.DeselectLineButton != null)
			{
				this.DeselectLineButton.Dispose();
			}
			if (this.MoveLineButton != null)
			{
				this.MoveLineButton.Dispose();
			}
			if (this.SelectPointButton != null)
			{
				this.SelectPointButton.Dispose();
			}
			if (this.ListButton != null)
			{
				this.ListButton.Dispose();
			}
			if (this.CreateLineButton != null)
			{
				this.CreateLineButton.Dispose();
			}
			if (this.StorePointButton != null)
			{
				this.StorePointButton.Dispose();
			}
			if (this.AutomaticStorageButton != null)
			{
				this.AutomaticStorageButton.Dispose();
			}
			if (this.LastInfoButton != null)
			{
				this.LastInfoButton.Dispose();
			}
			if (this.OKButton != null)
			{
				this.OKButton.Dispose();
			}
			if (this.ReferenceLengthButton != null)
			{
				this.ReferenceLengthButton.Dispose();
			}
			if (this.MenuOpenPicture != null)
			{
				this.MenuOpenPicture.Dispose();
			}
			if (this.MenuClosePicture != null)
			{
				this.MenuClosePicture.Dispose();
			}
			// drawImageClass is disposed after all buttons. Its bitmap is what the picture box has
			// been showing.
			if (this.drawImageClass != null)
			{
				this.drawImageClass.Dispose();
			}
			// Closing and disposing the form itself comes last, after all owned resources are
			// released.
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Behaves exactly like the base implementation.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
		}

		/// <summary>
		/// Builds the window in a required order. Settings are read first. The coordinate
		/// transformation is updated before DrawImageClass is created for the full screen size.
		/// Buttons are created after it, because ButtonSettings reads drawImageClass. The button
		/// set is closed or reduced to OK only after the buttons exist. The sensor handler is not
		/// attached here. The first Paint of the picture attaches it.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				this.SetSoundSettings();
				this.typeOfDocumentation = this.mainMenuForm.zalriViaProjectSettingsIO.ReadTypeOfDocumentation(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
				this._highPerformanceTimer = new HighPerformanceTimer();
				this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				// The transformation and the value to subtract are refreshed before drawing
				// objects are built. Positions used in this window are then reduced by current
				// values.
				this.mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();
				this.drawImageClass = new DrawImageClass(new Size(this.mainMenuForm.ComputerScreenResolution.Width, this.mainMenuForm.ComputerScreenResolution.Height), this.mainMenuForm, enumReferenceMode.RefBucket);
				this.ButtonSettings();
				this.MenuButton_CloseButtons(true);
				// In waypoint mode only the OK button is shown and the view starts as the map.
				// Otherwise the window opens in the 2D view.
				if (this._isWaypointActive)
				{
					this.OnlyOkButtonVisible();
				}
				if (this._isWaypointActive)
				{
					this.drawImageClass.isWaypointActive = true;
					this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.MapView;
				}
				else
				{
					this.drawImageClass.isWaypointActive = false;
					this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.TwoD;
				}
				// The first frame is shown right away, before any sensor data arrives.
				this.PictureBox_ZalriViaForm.Image = this.drawImageClass.ReturnScreenBitmap();
				this.PictureBox_ZalriViaForm.Refresh();
				this.PictureBox_ZalriViaForm.MouseUp += this.PictureBox_ZalriViaForm_MouseUp;
				this.PictureBox_ZalriViaForm.MouseDown += this.PictureBox_ZalriViaForm_MouseDown;
				// The timer is enabled first and its interval set to 10 ms after. MakeSound later
				// changes the interval.
				this.windowsFormsTimer = new System.Windows.Forms.Timer();
				this.windowsFormsTimer.Tick += this.windowsFormsTimer_Tick;
				this.windowsFormsTimer.Enabled = true;
				this.windowsFormsTimer.Interval = 10;
				// The overlay bitmap is half the form width and a quarter of its height. It is
				// placed at a quarter of each dimension, which centres it horizontally. An 800x600
				// form gives a 400x150 bitmap at (200,150).
				this.timerBitmap = new Bitmap((int)Math.Round(this.Size.Width / 2.0, 0), (int)Math.Round(this.Size.Height / 4.0, 0));
				this.timerGraphics = Graphics.FromImage(this.timerBitmap);
				this.timerPictureBox = new PictureBox();
				this.timerPictureBox.Size = this.timerBitmap.Size;
				this.timerPictureBox.Location = new Point((int)Math.Round(this.Size.Width / 4.0, 0), (int)Math.Round(this.Size.Height / 4.0, 0));
				base.Controls.Add(this.timerPictureBox);
				this.timerPictureBox.Image = this.timerBitmap;
				this.timerPictureBox.Visible = false;
				// bDraw enables the drawing block in OnNewSensorData.
				this.bDraw = true;
				// Attached last. Its first call subscribes to sensor data and sets paintCalled,
				// and only then does UpdateImage start pushing frames.
				this.PictureBox_ZalriViaForm.Paint += this.PictureBox_ZalriViaForm_Paint;
			}
			catch (OutOfMemoryException ex)
			{
				System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				if (this.MenuButton != null)
				{
					this.MenuButton.Dispose();
				}
				if (this.MainMenuButton != null)
				{
					this.MainMenuButton.Dispose();
				}
				if (this.DiggingSettingsButton != null)
				{
					this.DiggingSettingsButton.Dispose();
				}
				if (this.ViewButton != null)
				{
					this.ViewButton.Dispose();
				}
				if (this.PreferencesButton != null)
				{
					this.PreferencesButton.Dispose();
				}
				if (this.LogSystemButton != null)
				{
					this.LogSystemButton.Dispose();
				}
				if (this.VerifyButton != null)
				{
					this.VerifyButton.Dispose();
				}
				if (this.GPSStatusButton != null)
				{
					this.GPSStatusButton.Dispose();
				}
				if (this.ProjectInfoButton != null)
				{
					this.ProjectInfoButton.Dispose();
				}
				if (this.QuickRefPointBucketButton != null)
				{
					this.QuickRefPointBucketButton.Dispose();
				}
				if (this.MeasureButton != null)
				{
					this.MeasureButton.Dispose();
				}
				if (this.SelectLineButton != null)
				{
					this.SelectLineButton.Dispose();
				}
				if (this.MoveLineButton != null)
				{
					this.MoveLineButton.Dispose();
				}
				if (this.SelectPointButton != null)
				{
					this.SelectPointButton.Dispose();
				}
				if (this.ListButton != null)
				{
					this.ListButton.Dispose();
				}
				if (this.CreateLineButton != null)
				{
					this.CreateLineButton.Dispose();
				}
				if (this.StorePointButton != null)
				{
					this.StorePointButton.Dispose();
				}
				if (this.AutomaticStorageButton != null)
				{
					this.AutomaticStorageButton.Dispose();
				}
				if (this.ReferenceLengthButton != null)
				{
					this.ReferenceLengthButton.Dispose();
				}
				if (this.MenuOpenPicture != null)
				{
					this.MenuOpenPicture.Dispose();
				}
				if (this.MenuClosePicture != null)
				{
					this.MenuClosePicture.Dispose();
				}
				GC.Collect();
				GC.WaitForPendingFinalizers();
				ex.ToString();
				this.AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// Decides the beeper state on each tick. A height alarm from updateExcavator overrides
		/// everything and uses pattern 0. In measure mode the beeper is off. In laser reference
		/// mode it sounds pattern 2 only on a laser hit. Otherwise soundSettingEnum decides: below
		/// target gives 3, on target gives 3, and both gives 1 below target and 3 on target. Any
		/// case that does not sound drops RTS.
		/// </summary>
		private void LetTheSoundsFlyWhenDigging()
		{
			if (this.drawImageClass.updateExcavator.bSoundHeightAlarm)
			{
				this.MakeSound(0);
				return;
			}
			// Measure mode goes straight to the else branch at the end, which only drops RTS.
			if (!this.bMeasureMode)
			{
				if (this.drawImageClass.bLaserReferenceMode)
				{
					if (this.drawImageClass.bLaserHitThisTime)
					{
						this.MakeSound(2);
						return;
					}
					// RTS is dropped inside try blocks so that a missing or closed port is ignored
					// silently.
					try
					{
						this.serialPort.RtsEnable = false;
						return;
					}
					catch
					{
						return;
					}
				}
				switch (this.soundSettingEnum)
				{
				// NoSound leaves the switch and reaches the statement after it, which drops RTS.
				case SoundSetting.NoSound:
					break;
				case SoundSetting.SoundWhenBelowTarget:
					if (this.drawImageClass.ReturnHeightOfBucket == HeightOfBucket.BelowTarget)
					{
						this.MakeSound(3);
						return;
					}
					try
					{
						this.serialPort.RtsEnable = false;
						return;
					}
					catch
					{
						return;
					}
				case SoundSetting.SoundWhenOnTarget:
					if (this.drawImageClass.ReturnHeightOfBucket == HeightOfBucket.OnTarget)
					{
						this.MakeSound(3);
						return;
					}
					try
					{
						this.serialPort.RtsEnable = false;
						return;
					}
					catch
					{
						return;
					}
				case SoundSetting.SoundBothBelowAndOn:
					if (this.drawImageClass.ReturnHeightOfBucket == HeightOfBucket.BelowTarget)
					{
						this.MakeSound(1);
						return;
					}
					if (this.drawImageClass.ReturnHeightOfBucket == HeightOfBucket.OnTarget)
					{
						this.MakeSound(3);
						return;
					}
					if (this.drawImageClass.ReturnHeightOfBucket == HeightOfBucket.OverTarget)
					{
						this.serialPort.RtsEnable = false;
						return;
					}
					try
					{
						this.serialPort.RtsEnable = false;
						return;
					}
					catch
					{
						return;
					}
				// SoundSetting values not listed above return without touching the port.
				default:
					return;
				}
				this.serialPort.RtsEnable = false;
			}
			else
			{
				try
				{
					this.serialPort.RtsEnable = false;
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Each call flips bSoundheightAlarm, so consecutive ticks alternate between raising and
		/// lowering RTS. The raising call also sets the timer interval: patterns 0 and 1 give 100
		/// ms, and patterns 2 and 3 give 50 ms. One on-off cycle is two ticks, so 200 ms or 100 ms.
		/// The new interval stays in effect for the following ticks.
		/// </summary>
		private void MakeSound(int iChoseInterVall)
		{
			if (this.bSoundheightAlarm)
			{
				this.bSoundheightAlarm = false;
				switch (iChoseInterVall)
				{
				case 0:
					this.windowsFormsTimer.Interval = 100;
					break;
				case 1:
					this.windowsFormsTimer.Interval = 100;
					break;
				case 2:
					this.windowsFormsTimer.Interval = 50;
					break;
				case 3:
					this.windowsFormsTimer.Interval = 50;
					break;
				}
				try
				{
					this.serialPort.RtsEnable = true;
					return;
				}
				catch
				{
					return;
				}
			}
			// Reached on every other call. It arms the next raise and lowers the line now.
			this.bSoundheightAlarm = true;
			try
			{
				this.serialPort.RtsEnable = false;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens COM1 with RTS low. beeperOK becomes true only if Open succeeds. Any exception
		/// leaves it false, so the timer tick never sounds.
		/// </summary>
		private void SetupBeeper()
		{
			try
			{
				this.serialPort = new SerialPort("COM1");
				this.serialPort.RtsEnable = false;
				if (!this.serialPort.IsOpen)
				{
					this.serialPort.Open();
					this.beeperOK = true;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Hides the reconnect button and sets ReconnectGPSNtripButtonPushed, which stops
		/// OnNewSensorData from offering it again. The GNSS setup then runs on a thread-pool thread
		/// while a wait indicator shows, and SetSettingsGPS ends that wait.
		/// </summary>
		private void ReconnectGPSNtripButton_Pressed(object sender, EventArgs e)
		{
			this.ReconnectGPSNtripButtonPushed = true;
			this.ReconnectGPSNtripButton.Visible = false;
			ThreadPool.QueueUserWorkItem(new WaitCallback(this.SetSettingsGPS));
			base.StartWait(this.mainMenuForm.allTextStrings.GPS_GPSSetup);
			base.Enabled = true;
		}

		/// <summary>
		/// Runs on a thread-pool thread. Sensor handling is paused with both the flag and the
		/// detach while the GNSS is reconfigured. For the CPOS correction source, it then polls
		/// NtripClientStatus once a second, up to 30 times, so about 30 seconds at most.
		/// </summary>
		private void SetSettingsGPS(object obj)
		{
			this.bDoNotLogOnAgain = true;
			this.mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData;
			if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
			{
				this.mainMenuForm.GnssController.SetSettingsGPS(true, true);
				if (this.mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == CorrectionSignalSource.CPOS)
				{
					for (int i = 0; !UsefulBoolMethods.NTRIPACCESSFINISHED(this.mainMenuForm.GnssController.rover.NtripClientStatus) && i < 30; i++)
					{
						Thread.Sleep(1000);
					}
					// The wait ends as a success only if the NTRIP client reports Connected when
					// polling stops. That can be because access finished or because the 30 polls
					// ran out.
					base.StopWait(this.mainMenuForm.GnssController.rover.NtripClientStatus == NtripClientStatus.Connected, this.mainMenuForm.allTextStrings.Navigation_Setup + " " + this.mainMenuForm.allTextStrings.Navigation_OK);
				}
				else
				{
					base.StopWait(true, this.mainMenuForm.allTextStrings.Navigation_Setup + " " + this.mainMenuForm.allTextStrings.Navigation_OK);
				}
			}
			// Sensor handling resumes only if the form was not disposed while this thread was
			// waiting.
			if (!base.IsDisposed && !base.Disposing)
			{
				this.bDoNotLogOnAgain = false;
				this.mainMenuForm.serialPortSupervisor.NewSensorData += this.serialPortSupervisor_NewSensorData;
			}
		}

		/// <summary>
		/// One-shot handler. The first paint subscribes to sensor data, sets paintCalled so that
		/// UpdateImage may assign frames, and detaches itself so that later paints do nothing here.
		/// </summary>
		private void PictureBox_ZalriViaForm_Paint(object sender, PaintEventArgs e)
		{
			if (!this.paintCalled)
			{
				this.paintCalled = true;
				this.mainMenuForm.serialPortSupervisor.NewSensorData += this.serialPortSupervisor_NewSensorData;
				this.PictureBox_ZalriViaForm.Paint -= this.PictureBox_ZalriViaForm_Paint;
			}
		}

		/// <summary>
		/// Records where and when the press started, for the drag test in MouseUp. downLast tells
		/// OnNewSensorData that the finger is still down, so it can show the "move machine" overlay
		/// after limitMove. Presses are ignored while the turning arrows are shown.
		/// </summary>
		private void PictureBox_ZalriViaForm_MouseDown(object sender, MouseEventArgs e)
		{
			if (!this.drawImageClass.DrawArrowsForTurningCamera)
			{
				this.downLast = true;
				this.pMouseDownPoint.X = e.X;
				this.pMouseDownPoint.Y = e.Y;
				this._highPerformanceTimer.ResetStartTime();
			}
		}

		/// <summary>
		/// Detaches itself first, so at most one sensor event is handled at a time. Whoever
		/// finishes the work reattaches the handler. bNewSensorData_ActionsFinished stays false on
		/// mainMenuForm until that work is done.
		/// </summary>
		private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
		{
			if (this.mainMenuForm != null)
			{
				this.mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData;
			}
			this.mainMenuForm.bNewSensorData_ActionsFinished = false;
			// A pending benchmark reminder takes the place of drawing for this event. Invoke
			// blocks until the reminder dialog closes. Afterwards the handler reattaches under the
			// same conditions that OnNewSensorData uses.
			if (this.remindBenchmark)
			{
				try
				{
					base.Invoke(new MethodInvoker(this.ToDoWhenRemindBenchmark));
				}
				catch (ObjectDisposedException ex)
				{
					ExceptionLogger.LogToFile(ex);
					return;
				}
				this.mainMenuForm.bNewSensorData_ActionsFinished = true;
				if (!this.bDoNotLogOnAgain && !this.bSelectLine && !this.bSelectPoint && !this.bCreateLine)
				{
					this.mainMenuForm.serialPortSupervisor.NewSensorData += this.serialPortSupervisor_NewSensorData;
				}
				return;
			}
			// The drawing work runs on a new Task. OnNewSensorData marshals itself back to the UI
			// thread at once, so the task thread waits on Invoke while the frame is drawn.
			if (!this.IsDisposed)
			{
				this._handleSensorDataTask = new Task(new Action(this.OnNewSensorData));
				this._handleSensorDataTask.Start();
			}
		}

		/// <summary>
		/// Runs on a long-running task started by OnNewSensorData. It does work only when the
		/// internet and the office server are usable. It counts new messages, shows them on the UI
		/// thread, syncs while in the digging window, and performs a one-time backup sync.
		/// syncFinished is set at the end whether or not any work ran, which allows the next sync
		/// to start.
		/// </summary>
		private void DoSqlWork()
		{
			if (UsefulBoolMethods.IsInternetConnectedAndZalriViaOfficeUsable(this.mainMenuForm.HasZalriViaOfficeServerConnectionFailed, this.mainMenuForm.UserHasSelectedNotToConnectToZalriViaOffice))
			{
				int num = 0;
				if (this.mainMenuForm.ZalriViaOfficeUserOK)
				{
					// SqlException and InvalidOperationException from the message count are
					// swallowed, which leaves num at 0 so no messages are shown.
					try
					{
						using (SqlConnection sqlConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
						{
							this.mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(sqlConnection);
							// The count is queried only when messages are licensed and the
							// connection actually opened.
							if (UsefulBoolMethods.LicensedForMessages(this.mainMenuForm) && sqlConnection.State == ConnectionState.Open)
							{
								num = MessageOperations.GetNumberOfNewMessagesForUsersAndMachines(this.mainMenuForm.UserClass, this.mainMenuForm.GetCoordinatorIDlong(), sqlConnection);
							}
						}
					}
					catch (SqlException ex)
					{
						ex.ToString();
					}
					catch (InvalidOperationException)
					{
					}
				}
				try
				{
					// Messages are shown on the UI thread with a second connection. Invoke blocks
					// this worker until that finishes, so the office sync below never overlaps
					// with it.
					base.Invoke(new ThreadStart(delegate()
					{
						if (num > 0)
						{
							using (SqlConnection sqlConnection2 = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
							{
								this.mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(sqlConnection2);
								SyncWithOfficeFromMachineControl.ShowNewMessages(this.mainMenuForm, this.mainMenuForm.UserClass, num, sqlConnection2);
							}
						}
					}));
				}
				catch (SqlException ex2)
				{
					ex2.ToString();
				}
				try
				{
					// remindBenchmark is passed by reference. If the sync sets it, the next sensor
					// event takes the reminder branch in serialPortSupervisor_NewSensorData
					// instead of drawing.
					this.mainMenuForm.syncWithOffice.SyncWithZalriViaOfficeWhileInDiggingWindow(this.mainMenuForm.ProjectInformation, this, ref this.remindBenchmark);
				}
				catch (Exception ex3)
				{
					ex3.ToString();
				}
				// errorLogBackupAndDebuggedSynced is set before the backup sync runs. A sync that
				// fails is therefore not retried while this flag stays true.
				if (!this.mainMenuForm.syncWithOffice.errorLogBackupAndDebuggedSynced)
				{
					this.mainMenuForm.syncWithOffice.errorLogBackupAndDebuggedSynced = true;
					this.mainMenuForm.syncWithOffice.SyncBackupAndOtherItems();
				}
			}
			// Pairs with the lock in OnNewSensorData, where syncFinished is cleared before a new
			// task starts.
			lock (this.lockSyncFinished)
			{
				this.syncFinished = true;
			}
		}

		/// <summary>
		/// Runs on the UI thread. The flag is cleared first so the reminder shows only once per
		/// request. The previous reminder time is read before now is written. "Yes" opens
		/// coordinate control and closes this window. "No" may send a no-accuracy report, depending
		/// on how often the site requires checks.
		/// </summary>
		private void ToDoWhenRemindBenchmark()
		{
			if (this.remindBenchmark)
			{
				this.remindBenchmark = false;
				DateTimeDP dateTimeDP = this.mainMenuForm.ex.ReadLastTimeBenchmarkReminded(this.mainMenuForm.ex.GetCurrentExcavatorName);
				this.mainMenuForm.ex.WriteLastTimeBenchmarkReminded(this.mainMenuForm.ex.GetCurrentExcavatorName, DateTime.Now);
				MessageBoxDP messageBoxDP = new MessageBoxDP(this.mainMenuForm, this.mainMenuForm.allTextStrings.Project_CoordinateControlNotPerformed_DoItNow, MessageBoxDP.Buttons.YesAndNo);
				if (messageBoxDP.ShowDialog() == DialogResult.Yes)
				{
					new CoordinateControlFromOfficeForm(this.mainMenuForm, CoordinateControlFromOfficeForm.CalledFromEnum.MainMenuForm, this.mainMenuForm.SiteFromDPOffice, false)
					{
						Visible = true
					}.Activate();
					this.DisposeAndClose();
					return;
				}
				// Days counts whole days since the previous reminder and truncates. 23 hours gives
				// 0, and 9 days 5 hours gives 9.
				int days = (DateTime.Now - dateTimeDP.LocalDateTime).Days;
				ClassDefinitions.SiteClass.HowOftenToCheckBenchmarksEnum howOftenToCheckBenchmarks = this.mainMenuForm.SiteFromDPOffice.HowOftenToCheckBenchmarks;
				// Daily sends the report when at least one whole day has passed. Weekly sends it
				// when more than 7 days have passed: 9 days sends, 7 does not. Any other setting
				// sends nothing.
				if (howOftenToCheckBenchmarks != ClassDefinitions.SiteClass.HowOftenToCheckBenchmarksEnum.daily)
				{
					if (howOftenToCheckBenchmarks == ClassDefinitions.SiteClass.HowOftenToCheckBenchmarksEnum.weekly)
					{
						if (days > 7)
						{
							this.mainMenuForm.syncWithOffice.SendNoAccuracyReport();
						}
					}
				}
				else if (days > 0)
				{
					this.mainMenuForm.syncWithOffice.SendNoAccuracyReport();
				}
			}
		}

		/// <summary>
		/// On a worker thread it re-invokes itself on the UI thread and returns. On the UI thread
		/// it first schedules the office sync, then draws one frame if the previous one finished,
		/// then tracks GNSS accuracy. Finally it reattaches the sensor handler unless a pause flag
		/// or a selection mode is set.
		/// </summary>
		private void OnNewSensorData()
		{
			try
			{
				if (base.InvokeRequired)
				{
					try
					{
						base.Invoke(new MethodInvoker(this.OnNewSensorData));
					}
					catch (ObjectDisposedException ex)
					{
						ExceptionLogger.LogToFile(ex);
					}
					return;
				}
				if (this.bDraw)
				{
					// The first sync waits until checkIfNewFileAvailable exceeds 30. Later syncs
					// wait until it exceeds 300, in its TimeElapsed units. That timer starts when
					// the form is created.
					bool flag = this.checkIfNewFileAvailable.TimeElapsed() > 300.0;
					if (!this.synchedFirstTime)
					{
						flag = (this.checkIfNewFileAvailable.TimeElapsed() > 30.0);
					}
					if (flag)
					{
						this.synchedFirstTime = true;
						this.checkIfNewFileAvailable.ResetStartTime();
						// A new sync starts only when the previous DoSqlWork has finished.
						// Otherwise this interval is skipped, and the timer was still reset above.
						if (this.syncFinished)
						{
							Task task = new Task(new Action(this.DoSqlWork), TaskCreationOptions.LongRunning);
							lock (this.lockSyncFinished)
							{
								this.syncFinished = false;
							}
							task.Start();
						}
					}
					// bFinishedDrawing blocks a new frame from starting while one is still
					// drawing. It is set back to true at the end of this method.
					if (this.bFinishedDrawing)
					{
						// If the finger has stayed down past limitMove, a centred "move machine"
						// message is drawn into the overlay bitmap and shown. MouseUp hides it
						// again.
						if (this.downLast && this._highPerformanceTimer.TimeElapsed() > this.limitMove)
						{
							this.mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(this.timerGraphics, false);
							// The frame is inset by 5 px on each side, so it is the rectangle
							// (5,5,W-10,H-10) of the overlay bitmap.
							this.mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(this.timerGraphics, new Rectangle(5, 5, this.timerBitmap.Width - 10, this.timerBitmap.Height - 10), false);
							float stringWidhtAdjustedToMiddle = DrawStringMethods.GetStringWidhtAdjustedToMiddle(this.timerGraphics, this.timerBitmap.Width, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), this.mainMenuForm.allTextStrings.Digging_MoveMachine);
							float stringHeightAdjustedToMiddle = DrawStringMethods.GetStringHeightAdjustedToMiddle(this.timerGraphics, this.timerBitmap.Height, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), this.mainMenuForm.allTextStrings.Digging_MoveMachine);
							this.timerGraphics.DrawString(this.mainMenuForm.allTextStrings.Digging_MoveMachine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), stringWidhtAdjustedToMiddle, stringHeightAdjustedToMiddle);
							this.SetTimerPictureBox();
						}
						this.bFinishedDrawing = false;
						this.DrawToScreen();
						if (this.mainMenuForm.gpsInformation.InsufficientAccuracy && this.insufficientAccuracyCounter > insufficientAccuracyLimit)
						{
							this.insufficientAccuracyCounter = 71;
							this.ToDoWhenInsufficientAccuracy();
							// The NTRIP reconnect button is offered only for the ZalriVia GNSS on
							// CPOS correction, when the client is not connected and the operator
							// has not already pressed reconnect.
							if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS && this.mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == CorrectionSignalSource.CPOS && !this.ReconnectGPSNtripButtonPushed && this.mainMenuForm.GnssController.ntripClientStatus != NtripClientStatus.Connected)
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
							// One sufficient reading ends the insufficient period. Both the
							// counter and the once-per-period guard start over.
							this.insufficientAccuracyCounter = 0;
							this.previousInsufficient = false;
						}
					}
				}
				// Marks the event as handled for mainMenuForm. This runs even when bDraw is false
				// or the previous frame was still drawing.
				this.mainMenuForm.bNewSensorData_ActionsFinished = true;
				// Selection modes and paused states leave the handler detached. The button that
				// ends the mode reattaches it.
				if (!this.bDoNotLogOnAgain && !this.bSelectLine && !this.bSelectPoint && !this.bCreateLine)
				{
					Thread.Sleep(0);
					this.mainMenuForm.serialPortSupervisor.NewSensorData += this.serialPortSupervisor_NewSensorData;
				}
				this.bFinishedDrawing = true;
			}
			catch (ObjectDisposedException ex2)
			{
				ex2.ToString();
			}
		}

		/// <summary>
		/// Control.Invoke called from the UI thread runs the delegate directly. Callers on either
		/// thread can use this method.
		/// </summary>
		private void SetReconnectButtonVisible()
		{
			base.Invoke(new ThreadStart(delegate()
			{
				this.ReconnectGPSNtripButton.Visible = true;
				this.ReconnectGPSNtripButton.BringToFront();
			}));
		}

		/// <summary>
		/// Shows the overlay above the other controls and paints it at once, because a drag in
		/// progress keeps the UI thread busy between sensor events.
		/// </summary>
		private void SetTimerPictureBox()
		{
			base.Invoke(new ThreadStart(delegate()
			{
				this.timerPictureBox.Visible = true;
				this.timerPictureBox.BringToFront();
				this.timerPictureBox.Refresh();
			}));
		}

		/// <summary>
		/// Acts once per insufficient period, guarded by previousInsufficient. If the GPS status
		/// view is not shown, it switches to it and marks its button as pressed. If it is already
		/// shown, it only makes sure the status button is visible and enabled.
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
					return;
				}
				base.Invoke(new ThreadStart(delegate()
				{
					if (!this.GPSStatusButton.Visible)
					{
						this.GPSStatusButton.Visible = true;
						this.GPSStatusButton.Enabled = true;
					}
				}));
			}
		}

		/// <summary>
		/// The lock serialises frame rendering between the sensor loop and button handlers.
		/// ArgumentException and InvalidOperationException raised while rendering or pushing the
		/// bitmap are caught and dropped, so that frame is skipped.
		/// </summary>
		public override void DrawToScreen()
		{
			try
			{
				if (!this.IsDisposed)
				{
					lock (this._drawingLock)
					{
						this.UpdateImage(this.drawImageClass.ReturnScreenBitmap());
					}
				}
			}
			catch (ArgumentException ex)
			{
				ex.ToString();
			}
			catch (InvalidOperationException ex2)
			{
				ex2.ToString();
			}
		}

		/// <summary>
		/// Frames reach the picture box only after its first paint. The assignment and a
		/// synchronous Refresh are marshalled to the UI thread. If the form is disposed meanwhile,
		/// the frame is discarded.
		/// </summary>
		private void UpdateImage(Image image)
		{
			if (this.paintCalled)
			{
				try
				{
					base.Invoke(new ThreadStart(delegate()
					{
						this.PictureBox_ZalriViaForm.Image = image;
						this.PictureBox_ZalriViaForm.Refresh();
					}));
				}
				catch (ObjectDisposedException ex)
				{
					ex.ToString();
				}
			}
		}

		/// <summary>
		/// Creates every button, wires its Pressed handler and places it in the screen grid.
		/// Several buttons share a grid cell. Examples are MenuButton and FactorySettingsButton at
		/// RightBottom(1,1), ZoomMinusButton and AlignMapButton at (1,2), and ListButton and
		/// WayPointButton at (1,4). The visibility methods below decide which one of a pair shows.
		/// </summary>
		private void ButtonSettings()
		{
			this.ReconnectGPSNtripButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 3), ZalriVia.Presentation.Components.ImageFileRetriever.modem_earth(), AllTextStrings_NotNeedingTranslation.GPS_Ntrip);
			this.ReconnectGPSNtripButton.Visible = false;
			this.ReconnectGPSNtripButton.Pressed += this.ReconnectGPSNtripButton_Pressed;
			// The four demo arrows form a cross. Up is centred horizontally. Down is two
			// Up-heights lower. Left and Right are one row down and one Up-width to each side.
			// With a 1280 px screen and 100 px buttons, Up sits at x=590, Left at 490, Right at
			// 690, and Down two rows below Up.
			this.UpButton = this.mainMenuForm.gmc.buttonMet.MoveGPSDemoButton(this, "˄");
			this.DownButton = this.mainMenuForm.gmc.buttonMet.MoveGPSDemoButton(this, "˅");
			this.LeftButton = this.mainMenuForm.gmc.buttonMet.MoveGPSDemoButton(this, "<");
			this.RightButton = this.mainMenuForm.gmc.buttonMet.MoveGPSDemoButton(this, ">");
			this.UpButton.Pressed += this.UpButton_Pressed;
			this.DownButton.Pressed += this.DownButton_Pressed;
			this.LeftButton.Pressed += this.LeftButton_Pressed;
			this.RightButton.Pressed += this.RightButton_Pressed;
			// rectImage and Location are both set, so that the drawn image and the control move
			// together.
			this.UpButton.rectImage = new Rectangle(MathLibrary.GetHalf(this.mainMenuForm.ComputerScreenResolution.Width) - MathLibrary.GetHalf(this.UpButton.Width), this.UpButton.Location.Y, this.UpButton.rectImage.Width, this.UpButton.rectImage.Height);
			this.UpButton.Location = new Point(MathLibrary.GetHalf(this.mainMenuForm.ComputerScreenResolution.Width) - MathLibrary.GetHalf(this.UpButton.Width), this.UpButton.Location.Y);
			this.DownButton.rectImage = new Rectangle(this.UpButton.Location.X, this.UpButton.Location.Y + 2 * this.UpButton.Height, this.UpButton.rectImage.Width, this.UpButton.rectImage.Height);
			this.DownButton.Location = new Point(this.DownButton.rectImage.X, this.DownButton.rectImage.Y);
			this.LeftButton.rectImage = new Rectangle(this.UpButton.Location.X - this.UpButton.Width, this.UpButton.Location.Y + this.UpButton.Height, this.LeftButton.rectImage.Width, this.LeftButton.rectImage.Height);
			this.LeftButton.Location = new Point(this.UpButton.Location.X - this.UpButton.Width, this.UpButton.Location.Y + this.UpButton.Height);
			this.RightButton.rectImage = new Rectangle(this.UpButton.Location.X + this.UpButton.Width, this.UpButton.Location.Y + this.UpButton.Height, this.LeftButton.rectImage.Width, this.LeftButton.rectImage.Height);
			this.RightButton.Location = new Point(this.UpButton.Location.X + this.UpButton.Width, this.UpButton.Location.Y + this.UpButton.Height);
			this.MenuOpenPicture = ZalriVia.Presentation.Components.ImageFileRetriever.MenuOpenArrow();
			this.MenuClosePicture = ZalriVia.Presentation.Components.ImageFileRetriever.MenuCloseArrow();
			this.MenuButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), this.MenuOpenPicture, this.mainMenuForm.allTextStrings.Digging_Menu);
			this.MenuButton.Pressed += this.MenuButton_Pressed;
			this.MeasureButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 4), ZalriVia.Presentation.Components.ImageFileRetriever.MeasuringTape(), this.mainMenuForm.allTextStrings.Digging_Measure);
			this.MeasureButton.Pressed += this.MeasureButton_Pressed;
			// In string-line mode this button lists string lines and opens
			// ChooseLineStringLineForm. In other modes the same button picks a background map
			// line, so only its label differs here.
			if (this.digModeZalriViaGPS == DiggingModes_ZalriViaGPS.Land_XML_StringLines)
			{
				this.SelectLineButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 4), ZalriVia.Presentation.Components.ImageFileRetriever.cube_molecule_view(), this.mainMenuForm.allTextStrings.Project_ChooseLine);
			}
			else
			{
				this.SelectLineButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 4), ZalriVia.Presentation.Components.ImageFileRetriever.cube_molecule_view(), this.mainMenuForm.allTextStrings.BackGroundMap_BackGroundMap);
			}
			this.SelectLineButton.Pressed += this.SelectLineButton_Pressed;
			this.ListButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), ZalriVia.Presentation.Components.ImageFileRetriever.preferences(), "");
			this.ListButton.Pressed += this.ListButton_Pressed;
			this.ListButton.Visible = false;
			this.MoveLineButton = this.mainMenuForm.gmc.buttonMet.GetRegularMoveLineButton(this.mainMenuForm, this);
			this.MoveLineButton.Pressed += this.MoveLineButton_Pressed;
			this.SelectPointButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 5), ZalriVia.Presentation.Components.ImageFileRetriever.atom(), this.mainMenuForm.allTextStrings.Project_ChoosePoint);
			this.SelectPointButton.Pressed += this.SelectPointButton_Pressed;
			this.CreateLineButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 4), ZalriVia.Presentation.Components.ImageFileRetriever.cube_molecule_add(), this.mainMenuForm.allTextStrings.BackGroundMap_NewBackGroundMap);
			this.CreateLineButton.Pressed += this.CreateLineButton_Pressed;
			// Point picking and line creation are offered only when the digging mode and the
			// number of background map lines allow them. Line selection needs at least one
			// background map line, except in string-line mode. MenuButton_OpenButtons repeats
			// these checks each time the menu opens.
			if (!UsefulBoolMethods.ShowSelectPointButton(this.digModeZalriViaGPS, this.mainMenuForm.zalriViaBackGroundMapStruct.Length))
			{
				this.SelectPointButton.Visible = false;
			}
			if (!UsefulBoolMethods.ShowCreateLineTButton(this.digModeZalriViaGPS, this.mainMenuForm.zalriViaBackGroundMapStruct.Length))
			{
				this.CreateLineButton.Visible = false;
			}
			if (this.mainMenuForm.zalriViaBackGroundMapStruct.Length < 1 && this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.Land_XML_StringLines)
			{
				this.SelectLineButton.Visible = false;
			}
			this.MoveLineButton.Visible = false;
			this.MainMenuButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			this.MainMenuButton.Pressed += this.MainMenuButton_Pressed;
			this.WayPointButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), ZalriVia.Presentation.Components.ImageFileRetriever.compass(), this.mainMenuForm.allTextStrings.GPS_WayPoint);
			this.WayPointButton.Pressed += this.WayPointButton_Pressed;
			// When the digging-length reference button would show, the layer button moves to (3,5)
			// and leaves (2,5) to ReferenceLengthButton.
			if (UsefulBoolMethods.ShowDigLengthButton(this.drawImageClass.bShowDiggingLength, this.drawImageClass.updateExcavator.partOfBucketTipToUse))
			{
				this.DXFLayerButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 5), ZalriVia.Presentation.Components.ImageFileRetriever.Graphic_Preferences2_128x128(), this.mainMenuForm.allTextStrings.Project_Layer);
			}
			else
			{
				this.DXFLayerButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 5), ZalriVia.Presentation.Components.ImageFileRetriever.Graphic_Preferences2_128x128(), this.mainMenuForm.allTextStrings.Project_Layer);
			}
			this.DXFLayerButton.Pressed += this.DXFLayerButton_Pressed;
			this.AlignMapButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), ZalriVia.Presentation.Components.ImageFileRetriever.signpost(), this.mainMenuForm.allTextStrings.GPS_Align);
			// AlignMapButton_Pressed compares how long the button was held with this limit of 1.0.
			// A shorter press aligns the map, and a longer one enters camera-turn mode.
			this.AlignMapButton.TimeLimitDown = 1.0;
			this.AlignMapButton.Pressed += this.AlignMapButton_Pressed;
			this.CloseButton = this.mainMenuForm.gmc.buttonMet.GetCloseButton(this.mainMenuForm, this);
			this.CloseButton.Pressed += this.CloseButton_Pressed;
			this.ZoomPlussButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ZalriVia.Presentation.Components.ImageFileRetriever.ZoomPluss(), "");
			this.ZoomPlussButton.Pressed += this.ZoomPlussButton_Pressed;
			this.FactorySettingsButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Factory_128x128(), this.mainMenuForm.allTextStrings.Navigation_Factory);
			this.FactorySettingsButton.Pressed += this.FactorySettingsButton_Pressed;
			this.ZoomMinusButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), ZalriVia.Presentation.Components.ImageFileRetriever.ZoomMinus(), "");
			this.ZoomMinusButton.Pressed += this.ZoomMinusButton_Pressed;
			// The deselect button's image is the check icon with a cross drawn over it.
			this.DeselectLineButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 5, 1), this.mainMenuForm.gmc.graphBitmapMet.GetPictureWithCross(ZalriVia.Presentation.Components.ImageFileRetriever.check_128x128()), "");
			this.DeselectLineButton.Pressed += this.DeselectLineButton_Pressed;
			this.DeselectLineButton.Visible = false;
			this.ShortCutProjectsButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 3), ZalriVia.Presentation.Components.ImageFileRetriever.scroll(), this.mainMenuForm.allTextStrings.Project_ProjectFiles);
			this.ShortCutProjectsButton.Pressed += this.ShortCutProjectsButton_Pressed;
			this.ShortCutCorrectionSourceButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 2), ZalriVia.Presentation.Components.ImageFileRetriever.GPS_128x128(), this.mainMenuForm.allTextStrings.Navigation_Setup);
			this.ShortCutCorrectionSourceButton.Pressed += this.ShortCutCorrectionSourceButton_Pressed;
			// The correction source shortcut applies only to the ZalriVia GNSS.
			if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand != GNSSBrand.ZalriVia_GNSS)
			{
				this.ShortCutCorrectionSourceButton.Visible = false;
			}
			// The bucket picture, seen from above, is scaled to 128x128 to match the other button
			// images.
			this.QuickBucketButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 3), UsefulBitmapMethods.GetBitmaipInSize(UsefulBitmapMethods.GetBucketSeenFromAbove(this.mainMenuForm), new Size(128, 128)), UsefulStringMethods.GetBucketText(this.mainMenuForm));
			this.QuickBucketButton.Pressed += this.QuickBucketButton_Pressed;
			this.ViewButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ZalriVia.Presentation.Components.ImageFileRetriever.view_next(), this.mainMenuForm.allTextStrings.Project_ThreeD);
			this.ViewButton.Pressed += this.ViewButton_Pressed;
			this.PreferencesButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), ZalriVia.Presentation.Components.ImageFileRetriever.preferences(), this.mainMenuForm.allTextStrings.Navigation_Settings);
			this.PreferencesButton.Pressed += this.PreferenceButton_Pressed;
			this.LogSystemButton = this.mainMenuForm.gmc.buttonMet.GetLogSystemButton(this.mainMenuForm, this, true);
			this.LogSystemButton.Pressed += this.LogSystemButton_Pressed;
			this.VerifyButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 2), ZalriVia.Presentation.Components.ImageFileRetriever.Verify_128x128(), this.mainMenuForm.allTextStrings.Digging_TroubleShoot);
			this.VerifyButton.Pressed += this.VerifyButton_Pressed;
			this.ProjectInfoButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 5, 1), ZalriVia.Presentation.Components.ImageFileRetriever.control_panel(), this.mainMenuForm.allTextStrings.Sensor_Status);
			this.ProjectInfoButton.Pressed += this.ProjectInfoButton_Pressed;
			this.GPSStatusButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 5), ZalriVia.Presentation.Components.ImageFileRetriever.GPS_128x128(), this.mainMenuForm.allTextStrings.GPS_GPS);
			this.GPSStatusButton.Pressed += this.GPSStatusButton_Pressed;
			this.QuickRefPointBucketButton = this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 5), this.mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlaceWBorder(UsefulBitmapMethods.GetRegularBucketWidth(this.mainMenuForm), new Rectangle(0, 0, 128, 128), 5), this.mainMenuForm.allTextStrings.Digging_PartOfPucketTipWindow);
			this.QuickRefPointBucketButton.Pressed += this.QuickRefPointBucketButton_Pressed;
			this.DiggingSettingsButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ZalriVia.Presentation.Components.ImageFileRetriever.worker_128x128(), this.mainMenuForm.allTextStrings.Digging_ChooseWork);
			this.DiggingSettingsButton.Pressed += this.DiggingSettingsButton_Pressed;
			this.StorePointButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 1), ZalriVia.Presentation.Components.ImageFileRetriever.history_add(), this.mainMenuForm.allTextStrings.Digging_StorePoint);
			this.StorePointButton.Pressed += this.StorePointButton_Pressed;
			this.AutomaticStorageButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ZalriVia.Presentation.Components.ImageFileRetriever.media_play(), this.mainMenuForm.allTextStrings.Digging_AutoStorePoint);
			this.AutomaticStorageButton.Pressed += this.AutomaticStorageButton_Pressed;
			this.LastInfoButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Last_Info(), this.mainMenuForm.allTextStrings.Documentation_Last);
			this.LastInfoButton.Pressed += this.LastInfoButton_Pressed;
			this.ReferenceLengthButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 5), ZalriVia.Presentation.Components.ImageFileRetriever.RefLengthButton_128x128(), this.mainMenuForm.allTextStrings.Digging_ReferenceLength);
			this.ReferenceLengthButton.Pressed += this.ReferenceLengthButton_Pressed;
			this.OKButton = this.mainMenuForm.gmc.buttonMet.GetOKButton(this.mainMenuForm, this, this.mainMenuForm.allTextStrings.Navigation_OK);
			this.OKButton.Pressed += this.OKButton_Pressed;
		}

		/// <summary>
		/// Restores the camera defaults for the current view. 3D resets the look-at vector to its
		/// original value, persists it, and zeroes the angle and offset. Top view resets to
		/// distance 100, and map view to distance 150, both with zero rotation and offset, and only
		/// when the current distance exceeds MinDistance. The vectors are rebuilt and the frame
		/// redrawn at once.
		/// </summary>
		private void FactorySettingsButton_Pressed(object sender, EventArgs e)
		{
			base.Enabled = false;
			if (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.ThreeD)
			{
				this.mainMenuForm.ex.WriteLookAtVector(this.mainMenuForm.ex.GetCurrentExcavatorName, this.drawImageClass.gpsGetInfo.camClass.originalLookAt);
				this.drawImageClass.gpsGetInfo.camClass.vLookAtVector = this.drawImageClass.gpsGetInfo.camClass.originalLookAt;
				this.drawImageClass.gpsGetInfo.camClass.fCameraAngle = 0f;
				this.drawImageClass.gpsGetInfo.camClass.vToAddThreeD = new Vector3(0f, 0f, 0f);
			}
			else if (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.TopView)
			{
				if (this.drawImageClass.gpsGetInfo.camClass.DistanceTopView > CompassAndCameraDirectionClass.MinDistance)
				{
					this.mainMenuForm.ex.WriteDistanceTopView3D(this.mainMenuForm.ex.GetCurrentExcavatorName, 100f);
					this.drawImageClass.gpsGetInfo.camClass.DistanceTopView = 100f;
					this.drawImageClass.gpsGetInfo.camClass.fTopViewRotation = 0f;
					this.drawImageClass.gpsGetInfo.camClass.vToAddTopView = new Vector3(0f, 0f, 0f);
				}
			}
			else if (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.MapView && this.drawImageClass.gpsGetInfo.camClass.DistanceTopView > CompassAndCameraDirectionClass.MinDistance)
			{
				this.mainMenuForm.ex.WriteDistanceTopView3D(this.mainMenuForm.ex.GetCurrentExcavatorName, 150f);
				this.drawImageClass.gpsGetInfo.camClass.fTopViewRotation = 0f;
				this.drawImageClass.gpsGetInfo.camClass.vToAddTopView = new Vector3(0f, 0f, 0f);
				this.drawImageClass.gpsGetInfo.camClass.DistanceTopView = 150f;
			}
			this.drawImageClass.ResetCameraVectors(true);
			this.drawImageClass.gpsGetInfo.ReDrawGround();
			this.DrawToScreen();
			base.Enabled = true;
		}

		/// <summary>
		/// Zooms in. In 3D, the look-at vector is scaled by fScalingFactorDown while it is longer
		/// than MinDistance. In top view, one step of fScalingFactorTopView is subtracted. In map
		/// view, the step is halved above distance 100. With a step s, a map distance of 150
		/// becomes 150 − s/2, and 80 becomes 80 − s.
		/// </summary>
		private void ZoomPlussButton_Pressed(object sender, EventArgs e)
		{
			base.Enabled = false;
			if (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.ThreeD)
			{
				if (this.drawImageClass.gpsGetInfo.camClass.vLookAtVector.Length() > CompassAndCameraDirectionClass.MinDistance)
				{
					this.drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(CameraVariablesClass.fScalingFactorDown);
				}
			}
			else if (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.TopView)
			{
				// The limit is checked before the step, so the distance can end up as much as one
				// step below MinDistance.
				if (this.drawImageClass.gpsGetInfo.camClass.DistanceTopView > CompassAndCameraDirectionClass.MinDistance)
				{
					this.drawImageClass.gpsGetInfo.camClass.DistanceTopView -= CameraVariablesClass.fScalingFactorTopView;
				}
			}
			else if (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.MapView && this.drawImageClass.gpsGetInfo.camClass.DistanceTopView > CompassAndCameraDirectionClass.MinDistance)
			{
				float num = CameraVariablesClass.fScalingFactorTopView;
				if (this.drawImageClass.gpsGetInfo.camClass.DistanceTopView > 100f)
				{
					num /= 2f;
				}
				this.drawImageClass.gpsGetInfo.camClass.DistanceTopView -= num;
			}
			this.drawImageClass.ResetCameraVectors(true);
			// While sensor handling is paused, as in camera-turn mode, the ground is rebuilt and
			// drawn now. Otherwise the next sensor frame rebuilds it through redrawGroundNextTime.
			if (this.bDoNotLogOnAgain)
			{
				this.drawImageClass.gpsGetInfo.ReDrawGround();
				this.DrawToScreen();
			}
			else
			{
				this.drawImageClass.redrawGroundNextTime = true;
			}
			base.Enabled = true;
		}

		/// <summary>
		/// Zooms out, mirroring the zoom-in handler. It is limited by MaxDistance, and the map view
		/// again halves the step above distance 100. The check comes before the step, so one step
		/// can pass MaxDistance.
		/// </summary>
		private void ZoomMinusButton_Pressed(object sender, EventArgs e)
		{
			base.Enabled = false;
			if (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.ThreeD)
			{
				if (this.drawImageClass.gpsGetInfo.camClass.vLookAtVector.Length() < CompassAndCameraDirectionClass.MaxDistance)
				{
					this.drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(CameraVariablesClass.fScalingFactorUp);
				}
			}
			else if (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.TopView)
			{
				if (this.drawImageClass.gpsGetInfo.camClass.DistanceTopView < CompassAndCameraDirectionClass.MaxDistance)
				{
					this.drawImageClass.gpsGetInfo.camClass.DistanceTopView += CameraVariablesClass.fScalingFactorTopView;
				}
			}
			else if (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.MapView)
			{
				float num = CameraVariablesClass.fScalingFactorTopView;
				if (this.drawImageClass.gpsGetInfo.camClass.DistanceTopView > 100f)
				{
					num /= 2f;
				}
				if (this.drawImageClass.gpsGetInfo.camClass.DistanceTopView < CompassAndCameraDirectionClass.MaxDistance)
				{
					this.drawImageClass.gpsGetInfo.camClass.DistanceTopView += num;
				}
			}
			this.drawImageClass.ResetCameraVectors(true);
			if (this.bDoNotLogOnAgain)
			{
				this.drawImageClass.gpsGetInfo.ReDrawGround();
				this.DrawToScreen();
			}
			else
			{
				this.drawImageClass.redrawGroundNextTime = true;
			}
			base.Enabled = true;
		}

		/// <summary>
		/// Navigation handlers like this one make the next form visible and active before closing
		/// this window, so a window is always on screen.
		/// </summary>
		private void LogSystemButton_Pressed(object sender, EventArgs e)
		{
			new LogNameForm(this.mainMenuForm, LogNameForm.WhatToLog.SystemState)
			{
				Visible = true
			}.Activate();
			this.DisposeAndClose();
		}

		/// <summary>
		/// Stores the current bucket position. EquateExcavator recomputes the height difference
		/// into drawImageClass. A display entry is then built, and the full record is written
		/// through SetAndStoreDocumentationPoint. The display position swaps axes to (Y, Z, X) and
		/// subtracts ValueToSubtractFromEverything. A real point X=6500100, Y=600200, Z=50 with an
		/// offset of (6500000, 600000, 0) becomes (200, 50, 100).
		/// </summary>
		public override void ToDoWhenStorePoint()
		{
			this.drawImageClass.updateExcavator.EquateExcavator(ref this.drawImageClass.fBucketHeightComparedToDiggingHeight, ref this.drawImageClass.heightOfBucketEnum, true);
			dVector3 realBucketCoordinate = this.drawImageClass.updateExcavator.GetRealBucketCoordinate(this.mainMenuForm.gpsInformation.GPS_Position_Vector3, 3);
			float fBucketHeightComparedToDiggingHeight = this.drawImageClass.fBucketHeightComparedToDiggingHeight;
			TorlaLin.Forms.MainMenu.shortDocumentationStruct item = new TorlaLin.Forms.MainMenu.shortDocumentationStruct
			{
				Line = (this.mainMenuForm.zalriViaProjectSettingsIO.ReadTypeOfDocumentation(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject)) == TypeOfDocumentation.Line),
				LineNumber = this.mainMenuForm.zalriViaProjectSettingsIO.ReadLineNumberDocumentation(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject)),
				Position = new Vector3((float)(realBucketCoordinate.Y - this.mainMenuForm.ValueToSubtractFromEverything.Y), (float)(realBucketCoordinate.Z - this.mainMenuForm.ValueToSubtractFromEverything.Z), (float)(realBucketCoordinate.X - this.mainMenuForm.ValueToSubtractFromEverything.X)),
				HeightOfBucket = fBucketHeightComparedToDiggingHeight
			};
			this.mainMenuForm.DocumentationStructForDisplaying.Add(item);
			this.SetAndStoreDocumentationPoint(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject), false);
			this.drawImageClass.redrawGroundNextTime = true;
		}

		/// <summary>
		/// SingleCoordinate stores at once and allows undoing that point. Line moves to the next line
		/// number, suspends live updates and stores, then opens the form for more coordinates.
		/// </summary>
		private void LastInfoButton_Pressed(object sender, EventArgs e)
		{
			switch (this.typeOfDocumentation)
			{
			case TypeOfDocumentation.SingleCoordinate:
				this.mainMenuForm.AllowedToDeleteLastPoint = true;
				this.ToDoWhenStorePoint();
				return;
			case TypeOfDocumentation.Line:
				this.mainMenuForm.zalriViaProjectSettingsIO.WriteLineNumber(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject), this.mainMenuForm.zalriViaProjectSettingsIO.ReadLineNumberDocumentation(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject)) + 1);
				this.ToDoBeforeGoingToDicumentWindow();
				this.ToDoWhenStorePoint();
				new StoreMoreCoordinatesForm(this.mainMenuForm, this)
				{
					Visible = true
				}.Activate();
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Toggles automatic logging in drawImageClass. The icon shows the action a press will take
		/// next: play while logging is off, pause while it is on.
		/// </summary>
		private void AutomaticStorageButton_Pressed(object sender, EventArgs e)
		{
			if (this.drawImageClass.LogAutomatically)
			{
				this.drawImageClass.LogAutomatically = false;
				this.AutomaticStorageButton.Image = ZalriVia.Presentation.Components.ImageFileRetriever.media_play();
				return;
			}
			this.drawImageClass.LogAutomatically = true;
			this.AutomaticStorageButton.Image = ZalriVia.Presentation.Components.ImageFileRetriever.media_pause();
		}

		/// <summary>
		/// Acts only in select-line mode. In the two line-and-points modes nothing is deselected,
		/// but the frame is still redrawn.
		/// </summary>
		private void DeselectLineButton_Pressed(object sender, EventArgs e)
		{
			if (this.bSelectLine)
			{
				if (this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.LandXML_LineAndPoints && this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
				{
					this.drawImageClass.DeSelectLine();
					this.drawImageClass.SetCurrentBackGroundMap();
				}
				this.drawImageClass.gpsGetInfo.ReDrawGround();
				this.DrawToScreen();
			}
		}

		/// <summary>
		/// Lists points sorted by distance from the bucket. The list form receives the index and
		/// name arrays and which method to call when a point is picked. In create-line mode, that
		/// method depends on whether the first point is already chosen. Point mode and the fallback
		/// both finish a point selection.
		/// </summary>
		private void ListButton_Pressed(object sender, EventArgs e)
		{
			float[] array = new float[0];
			int[][] array2 = new int[0][];
			string[] array3 = new string[0];
			this.drawImageClass.gpsGetInfo.GetListSortedOnNearestPoint(this.drawImageClass.updateExcavator.BucketPositionGPS, out array, out array2, out array3);
			ShowPointListForm.MethodToCall methodWhenSelect = ShowPointListForm.MethodToCall.SelectNearestPointFinish;
			if (this.bSelectPoint)
			{
				methodWhenSelect = ShowPointListForm.MethodToCall.SelectNearestPointFinish;
			}
			else if (this.bCreateLine && !this.bFirstPointSelectedCreateLine)
			{
				methodWhenSelect = ShowPointListForm.MethodToCall.ToDoWhenSelectFirstPointCreateLine;
			}
			else if (this.bCreateLine && this.bFirstPointSelectedCreateLine)
			{
				methodWhenSelect = ShowPointListForm.MethodToCall.SelectNearestPointCreateLineFinish;
			}
			new ShowPointListForm(this, array2, methodWhenSelect, this.drawImageClass, array3)
			{
				Visible = true
			}.Activate();
		}

		/// <summary>
		/// Toggles a plus/minus metre calculator for moving the current background line. It is
		/// created on first use and shown again later. It starts from the line's fDistanceMoved
		/// with three decimals. TextChanged is attached only while the calculator is shown, so
		/// typing moves the line live.
		/// </summary>
		private void MoveLineButton_Pressed(object sender, EventArgs e)
		{
			if (this.bCalulatorShown)
			{
				this.calulator.SetInVisible();
				this.bCalulatorShown = false;
				this.SelectLineButton.Visible = true;
				this.calulator.TextChanged -= this.calulator_TextChanged;
				return;
			}
			this.SelectLineButton.Visible = false;
			if (this.calulator == null)
			{
				this.calulator = this.mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
			}
			else
			{
				this.calulator.SetVisible();
			}
			// The index imapLineToMeasureAgainst must be valid in zalriViaBackGroundMapStruct. The
			// button is shown only in select-line mode, where a line exists.
			this.calulator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.mainMenuForm.zalriViaBackGroundMapStruct[this.drawImageClass.gpsGetInfo.imapLineToMeasureAgainst].fDistanceMoved.ToString(), 3);
			this.calulator.TextChanged += this.calulator_TextChanged;
			this.bCalulatorShown = true;
		}

		private void calulator_TextChanged(object sender, EventArgs e)
		{
			base.Enabled = false;
			double num = 0.0;
			try
			{
				num = Convert.ToDouble(this.calulator.Text);
			}
			catch
			{
			}
			this.drawImageClass.gpsGetInfo.MoveCurrentLine(num);
			this.drawImageClass.gpsGetInfo.ReDrawGround();
			this.DrawToScreen();
			base.Enabled = true;
		}

		/// <summary>
		/// Demo movement buttons shift mainMenuForm.gpsInformation.demoMoveGps by stepToTake (1.0).
		/// Right and Left change Y, while Up and Down change X. The menu shows them only in demo or
		/// 2D mode.
		/// </summary>
		private void RightButton_Pressed(object sender, EventArgs e)
		{
			this.mainMenuForm.gpsInformation.demoMoveGps.Y = this.mainMenuForm.gpsInformation.demoMoveGps.Y + this.stepToTake;
		}

		private void LeftButton_Pressed(object sender, EventArgs e)
		{
			this.mainMenuForm.gpsInformation.demoMoveGps.Y = this.mainMenuForm.gpsInformation.demoMoveGps.Y - this.stepToTake;
		}

		private void DownButton_Pressed(object sender, EventArgs e)
		{
			this.mainMenuForm.gpsInformation.demoMoveGps.X = this.mainMenuForm.gpsInformation.demoMoveGps.X - this.stepToTake;
		}

		private void UpButton_Pressed(object sender, EventArgs e)
		{
			this.mainMenuForm.gpsInformation.demoMoveGps.X = this.mainMenuForm.gpsInformation.demoMoveGps.X + this.stepToTake;
		}

		private void QuickBucketButton_Pressed(object sender, EventArgs e)
		{
			new QuickChangeBucketForm(this.mainMenuForm)
			{
				Visible = true
			}.Activate();
			this.DisposeAndClose();
		}

		private void VerifyButton_Pressed(object sender, EventArgs e)
		{
			base.Enabled = false;
			new VerifyGPSForm(this.mainMenuForm, false)
			{
				Visible = true
			}.Activate();
			this.DisposeAndClose();
		}

		private void ReferenceLengthButton_Pressed(object sender, EventArgs e)
		{
			this.drawImageClass.updateExcavator.SetLengthReferencePoint();
		}

		/// <summary>
		/// Ends waypoint mode. The normal closed button set replaces the lone OK button.
		/// </summary>
		private void OKButton_Pressed(object sender, EventArgs e)
		{
			this.MenuButton_CloseButtons(true);
			this.drawImageClass.isWaypointActive = false;
		}

		/// <summary>
		/// The visibility of DiggingSettingsButton serves as the open-or-closed state of the menu.
		/// </summary>
		private void MenuButton_Pressed(object sender, EventArgs e)
		{
			if (!this.DiggingSettingsButton.Visible)
			{
				this.MenuButton_OpenButtons();
				return;
			}
			this.MenuButton_CloseButtons(true);
		}

		private void GPSStatusButton_Pressed(object sender, EventArgs e)
		{
			this.toDoWhenStatusButtonPressed();
		}

		/// <summary>
		/// Toggles the GPS status view. Leaving it restores the normal buttons and the view saved
		/// in previousTypeOfView. Both paths use Invoke, which runs directly when called on the UI
		/// thread. That covers both the button press and OnNewSensorData.
		/// </summary>
		private void toDoWhenStatusButtonPressed()
		{
			if (this.gpsStatusMode)
			{
				base.Invoke(new ThreadStart(delegate()
				{
					this.MenuButton_CloseButtons(true);
					this.gpsStatusMode = false;
					this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = this.previousTypeOfView;
				}));
				return;
			}
			this.ToDoIfSetToGPSStatusMode();
		}

		/// <summary>
		/// The view type is switched before the buttons change, so the next frame already draws the
		/// status page. previousTypeOfView is shared by every mode, so entering a second mode
		/// before leaving the first overwrites the saved view.
		/// </summary>
		private void ToDoIfSetToGPSStatusMode()
		{
			this.previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
			this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.GPSStatus;
			base.Invoke(new ThreadStart(delegate()
			{
				this.MenuButton_CloseButtons(false);
				this.GPSStatusButton.Visible = true;
				this.MenuButton.Visible = false;
				this.gpsStatusMode = true;
			}));
		}

		/// <summary>
		/// Toggles the project status page in the same way as the GPS status view. Only its own
		/// button stays visible, so it is the way out of the page.
		/// </summary>
		private void ProjectInfoButton_Pressed(object sender, EventArgs e)
		{
			if (this.projectInfoMode)
			{
				this.MenuButton_CloseButtons(true);
				this.projectInfoMode = false;
				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = this.previousTypeOfView;
				return;
			}
			this.previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
			this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.ProjectStatus;
			this.MenuButton_CloseButtons(false);
			this.ProjectInfoButton.Visible = true;
			this.MenuButton.Visible = false;
			this.projectInfoMode = true;
		}

		/// <summary>
		/// Bucket-tip picking uses the 2D view with the large bucket view, so that taps in MouseUp
		/// can land near the three tip points. The previous large-view state is saved and restored
		/// on exit. A recalculation is requested only when that state actually changes.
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
				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = this.previousTypeOfView;
				return;
			}
			this.previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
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

		private void PreferenceButton_Pressed(object sender, EventArgs e)
		{
			new PreferenceForm(this.mainMenuForm)
			{
				Visible = true
			}.Activate();
			this.DisposeAndClose();
		}

		/// <summary>
		/// The layer form gets this window and opens in front of it. This window is sent back but
		/// not closed, so it keeps its state.
		/// </summary>
		private void DXFLayerButton_Pressed(object sender, EventArgs e)
		{
			base.SendToBack();
			new DxfLayerForm(this.mainMenuForm, this)
			{
				Visible = true
			}.Activate();
		}

		private void WayPointButton_Pressed(object sender, EventArgs e)
		{
			new ChooseHowToSetWayPointForm(this.mainMenuForm)
			{
				Visible = true
			}.Activate();
			this.DisposeAndClose();
		}

		private void ShortCutProjectsButton_Pressed(object sender, EventArgs e)
		{
			new ProjectsForm(this.mainMenuForm, ZalriViaProjectsValues.ToReturnTo.DiggingForm)
			{
				Visible = true
			}.Activate();
			this.DisposeAndClose();
		}

		private void ShortCutCorrectionSourceButton_Pressed(object sender, EventArgs e)
		{
			new NavigationSetupForm(this.mainMenuForm, false, false, true)
			{
				Visible = true
			}.Activate();
			this.DisposeAndClose();
		}

		/// <summary>
		/// Leaves camera-turn mode. The camera is persisted: the look-at vector in 3D, and distance
		/// and rotation otherwise. The excavator is recomputed into throwaway variables and the
		/// ground rebuilt. The buttons are restored and sensor handling is reattached.
		/// </summary>
		private void CloseButton_Pressed(object sender, EventArgs e)
		{
			if (this.drawImageClass.DrawArrowsForTurningCamera)
			{
				this.bDoNotLogOnAgain = false;
				this.drawImageClass.DrawArrowsForTurningCamera = false;
				if (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.ThreeD)
				{
					this.mainMenuForm.ex.WriteLookAtVector(this.mainMenuForm.ex.GetCurrentExcavatorName, this.drawImageClass.gpsGetInfo.camClass.vLookAtVector);
				}
				else
				{
					this.mainMenuForm.ex.WriteDistanceTopView3D(this.mainMenuForm.ex.GetCurrentExcavatorName, this.drawImageClass.gpsGetInfo.camClass.DistanceTopView);
					this.mainMenuForm.ex.WriteTopViewRotation(this.mainMenuForm.ex.GetCurrentExcavatorName, this.drawImageClass.gpsGetInfo.camClass.fTopViewRotation);
				}
				float num = 0f;
				HeightOfBucket active = HeightOfBucket.BelowTarget;
				this.drawImageClass.updateExcavator.EquateExcavator(ref num, ref active, true);
				this.drawImageClass.gpsGetInfo.ReDrawGround();
				this.MenuButton_CloseButtons(true);
				this.mainMenuForm.serialPortSupervisor.NewSensorData += this.serialPortSupervisor_NewSensorData;
			}
		}

		/// <summary>
		/// A press shorter than TimeLimitDown rotates the camera to the machine's compass angle in
		/// the 3D, top and map views, and then closes the menu. A longer press in top or 3D view
		/// pauses sensor handling and enters camera-turn mode, showing Close, zoom and
		/// factory-reset buttons.
		/// </summary>
		private void AlignMapButton_Pressed(object sender, EventArgs e)
		{
			if (this.AlignMapButton.timeWhenDown.TimeElapsed() < this.AlignMapButton.TimeLimitDown)
			{
				this.drawImageClass.DrawArrowsForTurningCamera = false;
				double fCompassAngle = this.drawImageClass.updateExcavator.AS.fCompassAngle;
				TypeOfViewEnumZalriViaGPSEnum typeOfViewEnumZalriViaGPSEnum = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
				if (typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.ThreeD || typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.TopView || typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.MapView)
				{
					this.drawImageClass.gpsGetInfo.camClass.fTopViewRotation = (float)fCompassAngle;
					this.drawImageClass.SetCameraVectorsTopView();
					this.drawImageClass.gpsGetInfo.ReDrawGround();
					this.DrawToScreen();
				}
				this.MenuButton_CloseButtons(true);
				return;
			}
			if (UsefulBoolMethods.IsTopViewOrThreeD(this.drawImageClass.typeOfViewEnumZalriViaGPSEnum))
			{
				this.bDoNotLogOnAgain = true;
				this.mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData;
				this.drawImageClass.DrawArrowsForTurningCamera = true;
				this.MenuButton_CloseButtons(false);
				this.MenuButton.Visible = false;
				this.CloseButton.Visible = true;
				// MenuButton is hidden but keeps its position. Zoom minus is placed above it, and
				// zoom plus above zoom minus.
				this.ZoomMinusButton.SetNewLocation(SizeAndLocationClass.GetLocationAboveControl(this.MenuButton));
				this.ZoomPlussButton.SetNewLocation(SizeAndLocationClass.GetLocationAboveControl(this.ZoomMinusButton));
				this.ZoomMinusButton.Visible = true;
				this.ZoomPlussButton.Visible = true;
				this.FactorySettingsButton.Visible = true;
				this.DrawToScreen();
			}
		}

		private void ViewButton_Pressed(object sender, EventArgs e)
		{
			this.ToDoWhenChangingView();
		}

		/// <summary>
		/// Cycles the views 2D → 3D → map → 2D. Going into 3D or map resets the camera and
		/// refreshes the stored two-antenna position. Any other view is left unchanged, but the
		/// align and zoom buttons are still refreshed for it.
		/// </summary>
		private void ToDoWhenChangingView()
		{
			switch (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum)
			{
			case TypeOfViewEnumZalriViaGPSEnum.TwoD:
				this.ViewButton.ChangeText(this.mainMenuForm.allTextStrings.Digging_ShowTopView);
				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.ThreeD;
				this.drawImageClass.ResetCameraVectors(false);
				this.drawImageClass.SetGPSPositionStoredTwoAntennas();
				break;
			case TypeOfViewEnumZalriViaGPSEnum.ThreeD:
				this.ViewButton.ChangeText("Map");
				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.MapView;
				this.drawImageClass.ResetCameraVectors(false);
				this.drawImageClass.SetGPSPositionStoredTwoAntennas();
				break;
			case TypeOfViewEnumZalriViaGPSEnum.MapView:
				this.ViewButton.ChangeText("3D");
				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.TwoD;
				break;
			}
			this.ZoomPlussAndAlign();
		}

		private void DiggingSettingsButton_Pressed(object sender, EventArgs e)
		{
			new EnterProjectForm(this.mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, ZalriViaProjectsValues.ToReturnTo.EnterProject)
			{
				Visible = true
			}.Activate();
			this.DisposeAndClose();
		}

		/// <summary>
		/// Toggles measure mode in drawImageClass. While it is active, LetTheSoundsFlyWhenDigging
		/// keeps the beeper silent, and only the measure button stays visible.
		/// </summary>
		private void MeasureButton_Pressed(object sender, EventArgs e)
		{
			if (this.bMeasureMode)
			{
				this.MenuButton_CloseButtons(true);
				this.drawImageClass.SetModeToNormalDigging();
				this.bMeasureMode = false;
				return;
			}
			this.MenuButton_CloseButtons(false);
			this.MeasureButton.Visible = true;
			this.MenuButton.Visible = false;
			this.drawImageClass.SetModeToMeasure();
			this.bMeasureMode = true;
		}

		/// <summary>
		/// In string-line mode, this opens the line list form and closes the window. Otherwise it
		/// toggles select-line mode. Entering the mode hides overlays, pauses sensor handling, and
		/// switches to the map view with top-view camera vectors. The move and deselect buttons are
		/// offered only outside the line-and-points modes. Leaving restores the overlays, view and
		/// handler.
		/// </summary>
		private void SelectLineButton_Pressed(object sender, EventArgs e)
		{
			base.Enabled = false;
			if (this.digModeZalriViaGPS == DiggingModes_ZalriViaGPS.Land_XML_StringLines)
			{
				new ChooseLineStringLineForm(this.mainMenuForm, this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject)
				{
					Visible = true
				}.Activate();
				this.DisposeAndClose();
				return;
			}
			else if (this.bSelectLine)
			{
				// The next release on the picture is ignored once, so leaving the mode cannot
				// select or change the view.
				this.deselectJustPressedIgonore = true;
				this.SetShowToOriginalSettings();
				this.bSelectLine = false;
				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = this.previousTypeOfView;
				this.MenuButton_CloseButtons(true);
				this.mainMenuForm.serialPortSupervisor.NewSensorData += this.serialPortSupervisor_NewSensorData;
				this.DeselectLineButton.Visible = false;
			}
			else
			{
				this.SetShowToFalse();
				this.bSelectLine = true;
				this.mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData;
				this.previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.MapView;
				this.MenuButton_CloseButtons(false);
				this.SelectLineButton.Visible = true;
				if (this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.LandXML_LineAndPoints && this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
				{
					this.MoveLineButton.Visible = true;
				}
				this.MenuButton.Visible = false;
				this.drawImageClass.SetCameraVectorsTopView();
				this.drawImageClass.gpsGetInfo.ReDrawGround();
				this.DrawToScreen();
				if (this.digModeZalriViaGPS == DiggingModes_ZalriViaGPS.LandXML_LineAndPoints || this.digModeZalriViaGPS == DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
				{
					this.DeselectLineButton.Visible = false;
				}
				else
				{
					this.DeselectLineButton.Visible = true;
				}
			}
			base.Enabled = true;
		}

		private void CreateLineButton_Pressed(object sender, EventArgs e)
		{
			base.Enabled = false;
			if (this.bCreateLine)
			{
				this.drawImageClass.gpsGetInfo.camClass.ShowText = false;
				this.deselectJustPressedIgonore = true;
				this.drawImageClass.bSelectPoint = false;
				this.bCreateLine = false;
				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = this.previousTypeOfView;
				this.MenuButton_CloseButtons(true);
				this.SetShowToOriginalSettings();
				this.drawImageClass.gpsGetInfo.ReDrawGround();
				this.mainMenuForm.serialPortSupervisor.NewSensorData += this.serialPortSupervisor_NewSensorData;
				this.ListButton.Visible = false;
			}
			else
			{
				this.drawImageClass.gpsGetInfo.camClass.ShowText = true;
				this.SetShowToFalse();
				this.bCreateLine = true;
				this.mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData;
				this.previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.MapView;
				this.MenuButton_CloseButtons(false);
				this.CreateLineButton.Visible = true;
				this.MenuButton.Visible = false;
				this.drawImageClass.bSelectPoint = true;
				this.drawImageClass.gpsGetInfo.ReDrawGround();
				this.DrawToScreen();
				this.ListButton.Visible = true;
			}
			base.Enabled = true;
		}

		/// <summary>
		/// Saves five overlay flags and clears them for the picking modes. It also resets the
		/// create-line phase. It must be paired with SetShowToOriginalSettings, because a second
		/// call before the restore would save the cleared values.
		/// </summary>
		private void SetShowToFalse()
		{
			this.bPrevShowBucketView = this.drawImageClass.bShowBucketView;
			this.drawImageClass.bShowBucketView = false;
			this.bPrevShowDiggingLength = this.drawImageClass.bShowDiggingLength;
			this.drawImageClass.bShowDiggingLength = false;
			this.bPrevShowDigHeight = this.drawImageClass.bShowDiggingHeight;
			this.drawImageClass.bShowDiggingHeight = false;
			this.bPrevShowTopView = this.drawImageClass.bShowTopView;
			this.drawImageClass.bShowTopView = false;
			this.bPrevShowTrack = this.drawImageClass.bShowTargetArrow;
			this.drawImageClass.bShowTargetArrow = false;
			this.bFirstPointSelectedCreateLine = false;
		}

		private void SetShowToOriginalSettings()
		{
			this.drawImageClass.bShowBucketView = this.bPrevShowBucketView;
			this.drawImageClass.bShowDiggingLength = this.bPrevShowDiggingLength;
			this.drawImageClass.bShowDiggingHeight = this.bPrevShowDigHeight;
			this.drawImageClass.bShowTopView = this.bPrevShowTopView;
			this.drawImageClass.bShowTargetArrow = this.bPrevShowTrack;
		}

		private void SelectPointButton_Pressed(object sender, EventArgs e)
		{
			base.Enabled = false;
			if (this.bSelectPoint)
			{
				this.deselectJustPressedIgonore = true;
				this.ListButton.Visible = false;
				this.SetShowToOriginalSettings();
				this.drawImageClass.bSelectPoint = false;
				this.bSelectPoint = false;
				this.drawImageClass.gpsGetInfo.camClass.ShowText = false;
				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = this.previousTypeOfView;
				this.MenuButton_CloseButtons(true);
				this.drawImageClass.gpsGetInfo.ReDrawGround();
				this.mainMenuForm.serialPortSupervisor.NewSensorData += this.serialPortSupervisor_NewSensorData;
			}
			else
			{
				this.drawImageClass.gpsGetInfo.camClass.ShowText = true;
				this.SetShowToFalse();
				this.bSelectPoint = true;
				this.mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData;
				this.previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.MapView;
				this.MenuButton_CloseButtons(false);
				this.SelectPointButton.Visible = true;
				this.MenuButton.Visible = false;
				this.ListButton.Visible = true;
				this.drawImageClass.bSelectPoint = true;
				this.drawImageClass.gpsGetInfo.ReDrawGround();
				this.DrawToScreen();
			}
			base.Enabled = true;
		}

		public override void runDiggingForm()
		{
			this.drawImageClass.setDocumentationStruct();
			this.bDoNotLogOnAgain = false;
			this.drawImageClass.updateExcavator.bSkipSurfaceCheck = false;
			this.mainMenuForm.serialPortSupervisor.NewSensorData += this.serialPortSupervisor_NewSensorData;
			base.Invoke(new ThreadStart(delegate()
			{
				this.Enabled = true;
				this.Visible = true;
				this.Activate();
			}));
		}

		/// <summary>
		/// Resumes without reloading documentation or touching the surface check. It sets control
		/// properties directly, so it must be called on the UI thread.
		/// </summary>
		public void RunWithoutAnythingSpecial()
		{
			this.Enabled = true;
			this.Visible = true;
			this.Activate();
			this.bDoNotLogOnAgain = false;
			this.mainMenuForm.serialPortSupervisor.NewSensorData += this.serialPortSupervisor_NewSensorData;
		}

		/// <summary>
		/// Pauses the window and hides it, then opens documentation entry. If the project has no
		/// documentation names yet, a name form opens first. This window is passed along in both
		/// cases, so the next form can resume it.
		/// </summary>
		private void StorePointButton_Pressed(object sender, EventArgs e)
		{
			this.ToDoBeforeGoingToDicumentWindow();
			if (this.mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationNames(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject).Length == 0)
			{
				DocumentationNameForm documentationNameForm = new DocumentationNameForm(this.mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, "", false, ZalriViaProjectsValues.ToReturnTo.MainMenuForm, this, true);
				try
				{
					documentationNameForm.Visible = true;
					documentationNameForm.Activate();
				}
				catch
				{
				}
			}
			else
			{
				UsefulFormClasses.GoToEnterDocumentationForm(this.mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject), ZalriViaProjectsValues.ToReturnTo.EnterProject, this);
			}
			this.Visible = false;
		}

		/// <summary>
		/// Pauses input and sensor handling. Automatic logging is switched off through its button
		/// handler, so the button icon is updated too.
		/// </summary>
		private void ToDoBeforeGoingToDicumentWindow()
		{
			base.Enabled = false;
			this.bDoNotLogOnAgain = true;
			this.mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData;
			if (this.drawImageClass.LogAutomatically)
			{
				this.AutomaticStorageButton_Pressed(this, new EventArgs());
			}
		}

		/// <summary>
		/// Fills the projection name, an empty Helmert field, the XYZ shift and a combined geoid
		/// text. The text "sNone" counts as no shift. The geoid text joins three sources with "+":
		/// the first non-numeric geographic residual parameter, then existing dependency file names
		/// with commas replaced, then the first non-numeric topocentric parameter. A parameter "P"
		/// with the files "f1" and "f2,f3" gives "P+f1+f2+f3".
		/// </summary>
		public static void AddLocalizationMetadata(MainMenuForm mainMenuForm, ref DocumentationStruct documentation)
		{
			ILocalizer localizer = (mainMenuForm != null) ? mainMenuForm.localization : null;
			documentation.sProjection = ((localizer != null) ? localizer.Name : null);
			documentation.sHelmertTransformation = string.Empty;
			// mainMenuForm must not be null. The null check above covers only the localizer, and
			// gpsInformation is read directly here.
			if (mainMenuForm.gpsInformation.positionSystemStruct.sXYZ == "sNone")
			{
				documentation.sXYZShift = string.Empty;
			}
			else
			{
				documentation.sXYZShift = mainMenuForm.gpsInformation.positionSystemStruct.sXYZ;
			}
			// Only dependency files that exist contribute. c stays null when there is no
			// localizer, and the file loop below is then skipped.
			string[] c = (localizer == null) ? null : localizer.Dependencies.Where((LocalizationDependency dependency) => dependency.Exists).Select((LocalizationDependency dependency) => dependency.FileName).ToArray<string>();
			string text = string.Empty;
			if (((localizer != null) ? localizer.GeographicTransformation : null) is Rtcm3GeographicTransformationAndGridResiduals)
			{
				foreach (CoordinateOperationParameterEntry coordinateOperationParameterEntry in ((Rtcm3GeographicTransformationAndGridResiduals)localizer.GeographicTransformation).Parameters.Parameters)
				{
					if (coordinateOperationParameterEntry.NonNumericalValue != null)
					{
						text = (string)coordinateOperationParameterEntry.NonNumericalValue;
						break;
					}
				}
			}
			if (c != null)
			{
				foreach (string text2 in c)
				{
					if (text.Length > 0)
					{
						text += "+";
					}
					text += text2.Replace(',', '+');
				}
			}
			if (((localizer != null) ? localizer.TopocentricTransformation : null) is Rtcm3TopocentricGridResiduals)
			{
				foreach (CoordinateOperationParameterEntry coordinateOperationParameterEntry2 in ((Rtcm3TopocentricGridResiduals)localizer.TopocentricTransformation).Parameters.Parameters)
				{
					if (coordinateOperationParameterEntry2.NonNumericalValue != null)
					{
						if (text.Length > 0)
						{
							text += "+";
						}
						text = text + ((coordinateOperationParameterEntry2.NonNumericalValue != null) ? coordinateOperationParameterEntry2.NonNumericalValue.ToString() : null);
						break;
					}
				}
			}
			documentation.sGeoide = text;
		}

		/// <summary>
		/// Builds a fresh DocumentationStruct for each stored point. It combines project settings,
		/// machine and bucket names, localization metadata, the real bucket coordinate, time and
		/// GNSS quality values, and writes it with the current height difference to the design.
		/// bShowPointStored and ReDrawPointsStored make the next frames show the stored point.
		/// </summary>
		public override void SetAndStoreDocumentationPoint(string sProjectNameIncoming, string sDocNameIncoming, bool dummy)
		{
			this.drawImageClass.bShowPointStored = true;
			this.docStruct = default(DocumentationStruct);
			this.docStruct.sCode = this.mainMenuForm.zalriViaProjectSettingsIO.ReadDocumentationCode(sProjectNameIncoming, sDocNameIncoming);
			this.docStruct.Category = this.mainMenuForm.zalriViaProjectSettingsIO.ReadLastCategory(sProjectNameIncoming);
			this.docStruct.sCalculationCode = this.mainMenuForm.zalriViaProjectSettingsIO.ReadDocumentationCalculationCode(sProjectNameIncoming, sDocNameIncoming);
			this.docStruct.sRemark = this.mainMenuForm.zalriViaProjectSettingsIO.ReadDocumentationRemark(sProjectNameIncoming, sDocNameIncoming);
			this.docStruct.sTypeOfNmea = this.mainMenuForm.gmc.getStringsMethods.GetNMEAString(this.mainMenuForm.gpsInformation.GetNmeaFormat);
			this.docStruct.sMachineUsed = this.mainMenuForm.ex.GetCurrentExcavatorName;
			this.docStruct.sBucketUsed = this.mainMenuForm.ex.ReadCurrentBucket();
			DiggingForm3D.AddLocalizationMetadata(this.mainMenuForm, ref this.docStruct);
			this.docStruct.dBucketPos = this.drawImageClass.updateExcavator.GetRealBucketCoordinate(this.mainMenuForm.gpsInformation.GPS_Position_Vector3, 3);
			this.docStruct.dateTimePointStored = DateTime.Now;
			this.docStruct.GPS_FixQuality = this.mainMenuForm.gmc.getStringsMethods.GetFixQuality(this.mainMenuForm.gpsInformation.GetFixQuality);
			this.docStruct.Longitude = this.mainMenuForm.gpsInformation.Longitude;
			this.docStruct.Latitude = this.mainMenuForm.gpsInformation.Latitude;
			this.docStruct.EllipsoidalHeight = this.mainMenuForm.gpsInformation.HeightAboveWGS84.ToString();
			this.docStruct.NumberOfSatellites = this.mainMenuForm.gpsInformation.NumberOfSatellites;
			// The cast between the two TypeOfDocumentation enums converts by numeric value, so
			// their members must keep the same numbers.
			this.docStruct.TypeOfDocumentation = (ClassDefinitions.CodeListClass.TypeOfDocumentation)this.mainMenuForm.zalriViaProjectSettingsIO.ReadTypeOfDocumentation(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, sDocNameIncoming);
			this.docStruct.LineNumber = this.mainMenuForm.zalriViaProjectSettingsIO.ReadLineNumberDocumentation(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, sDocNameIncoming);
			// DOP comes from antenna 1 GDOP for the ORP NMEA format. Any other format uses the
			// HDOP parsed from COM1.
			if (this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.ORP)
			{
				this.docStruct.Dop = this.mainMenuForm.gpsInformation.GDOPAnt1;
			}
			else
			{
				this.docStruct.Dop = this.mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP;
			}
			this.docStruct.TimeSinceLastCorrection = this.mainMenuForm.gpsInformation.TimeInSecondsSinceLastDGPSUpdate;
			this.docStruct.ElevationMask = this.mainMenuForm.gpsInformation.positionSystemStruct.iElevationMask;
			this.docStruct.ProjectName = this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject;
			this.mainMenuForm.zalriViaProjectSettingsIO.WritePointDocumentation(sProjectNameIncoming, sDocNameIncoming, this.docStruct, this.drawImageClass.fBucketHeightComparedToDiggingHeight, this.mainMenuForm);
			this.drawImageClass.ReDrawPointsStored = true;
		}

		/// <summary>
		/// Brings the main menu back, visible and enabled, before this window closes.
		/// </summary>
		private void MainMenuButton_Pressed(object sender, EventArgs e)
		{
			this.mainMenuForm.Visible = true;
			this.mainMenuForm.Activate();
			this.mainMenuForm.Enabled = true;
			this.DisposeAndClose();
		}

		/// <summary>
		/// Shows the closed-menu button set. With normalOperation false, which is how modes are
		/// entered, the store, auto-store, last-info, align and zoom buttons are also hidden.
		/// Otherwise each of them follows its ex.ReadShow setting. Align and zoom appear only in
		/// the 3D, top and map views. Callers entering a mode re-show their own button afterwards,
		/// because this hides it.
		/// </summary>
		private void MenuButton_CloseButtons(bool normalOperation)
		{
			ColorToShow colorToSHow = this.mainMenuForm.colorToSHow;
			if (colorToSHow == ColorToShow.Night)
			{
				this.MenuButton.Image = this.MenuOpenPicture;
			}
			this.MainMenuButton.Visible = false;
			this.MenuButton.Visible = true;
			this.DiggingSettingsButton.Visible = false;
			// ButtonPressed false draws the menu button as closed. In night colours its picture
			// also switches back to the open arrow.
			this.MenuButton.ButtonPressed = false;
			this.MeasureButton.Visible = false;
			this.SelectLineButton.Visible = false;
			this.ListButton.Visible = false;
			this.MoveLineButton.Visible = false;
			this.SelectPointButton.Visible = false;
			this.CreateLineButton.Visible = false;
			this.UpButton.Visible = false;
			this.DownButton.Visible = false;
			this.RightButton.Visible = false;
			this.LeftButton.Visible = false;
			if (this.mainMenuForm.ex.ReadShowStoreButton() & normalOperation)
			{
				this.StorePointButton.Visible = true;
			}
			else
			{
				this.StorePointButton.Visible = false;
			}
			if (this.mainMenuForm.ex.ReadShowAutoStoreButton() & normalOperation)
			{
				this.AutomaticStorageButton.Visible = true;
			}
			else
			{
				this.AutomaticStorageButton.Visible = false;
			}
			if (this.mainMenuForm.ex.ReadShowAlignButton() & normalOperation)
			{
				TypeOfViewEnumZalriViaGPSEnum typeOfViewEnumZalriViaGPSEnum = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
				if (typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.ThreeD || typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.TopView || typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.MapView)
				{
					this.AlignMapButton.Visible = true;
				}
				else
				{
					this.AlignMapButton.Visible = false;
				}
			}
			else
			{
				this.AlignMapButton.Visible = false;
			}
			if (this.mainMenuForm.ex.ReadShowLastInfoButton() & normalOperation)
			{
				this.LastInfoButton.Visible = true;
			}
			else
			{
				this.LastInfoButton.Visible = false;
			}
			this.ReferenceLengthButton.Visible = false;
			this.PreferencesButton.Visible = false;
			this.LogSystemButton.Visible = false;
			this.VerifyButton.Visible = false;
			this.ViewButton.Visible = false;
			this.WayPointButton.Visible = false;
			this.DXFLayerButton.Visible = false;
			this.CloseButton.Visible = false;
			if (this.mainMenuForm.ex.ReadShowZoomButton() & normalOperation)
			{
				TypeOfViewEnumZalriViaGPSEnum typeOfViewEnumZalriViaGPSEnum2 = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
				if (typeOfViewEnumZalriViaGPSEnum2 == TypeOfViewEnumZalriViaGPSEnum.ThreeD || typeOfViewEnumZalriViaGPSEnum2 == TypeOfViewEnumZalriViaGPSEnum.TopView || typeOfViewEnumZalriViaGPSEnum2 == TypeOfViewEnumZalriViaGPSEnum.MapView)
				{
					this.ZoomPlussButton.Visible = true;
					this.ZoomMinusButton.Visible = true;
					this.ZoomMinusButton.BringToFront();
					this.ZoomPlussButton.BringToFront();
				}
				else
				{
					this.ZoomPlussButton.Visible = false;
					this.ZoomMinusButton.Visible = false;
				}
				// When align is visible, zoom minus sits above it and zoom plus above zoom minus.
				// Otherwise both keep their earlier positions.
				if (this.AlignMapButton.Visible)
				{
					this.ZoomMinusButton.SetNewLocation(SizeAndLocationClass.GetLocationAboveControl(this.AlignMapButton));
					this.ZoomPlussButton.SetNewLocation(SizeAndLocationClass.GetLocationAboveControl(this.ZoomMinusButton));
				}
			}
			else
			{
				this.ZoomPlussButton.Visible = false;
				this.ZoomMinusButton.Visible = false;
			}
			this.FactorySettingsButton.Visible = false;
			this.ShortCutProjectsButton.Visible = false;
			this.ShortCutCorrectionSourceButton.Visible = false;
			this.QuickBucketButton.Visible = false;
			this.ProjectInfoButton.Visible = false;
			this.GPSStatusButton.Visible = false;
			this.QuickRefPointBucketButton.Visible = false;
			this.OKButton.Visible = false;
		}

		private void ZoomPlussAndAlign()
		{
			if (this.mainMenuForm.ex.ReadShowAlignButton())
			{
				TypeOfViewEnumZalriViaGPSEnum typeOfViewEnumZalriViaGPSEnum = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
				if (typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.ThreeD || typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.TopView || typeOfViewEnumZalriViaGPSEnum == TypeOfViewEnumZalriViaGPSEnum.MapView)
				{
					this.AlignMapButton.Visible = true;
				}
				else
				{
					this.AlignMapButton.Visible = false;
				}
			}
			else
			{
				this.AlignMapButton.Visible = false;
			}
			if (this.mainMenuForm.ex.ReadShowZoomButton())
			{
				TypeOfViewEnumZalriViaGPSEnum typeOfViewEnumZalriViaGPSEnum2 = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;
				if (typeOfViewEnumZalriViaGPSEnum2 == TypeOfViewEnumZalriViaGPSEnum.ThreeD || typeOfViewEnumZalriViaGPSEnum2 == TypeOfViewEnumZalriViaGPSEnum.TopView || typeOfViewEnumZalriViaGPSEnum2 == TypeOfViewEnumZalriViaGPSEnum.MapView)
				{
					this.ZoomPlussButton.Visible = true;
					this.ZoomMinusButton.Visible = true;
					this.ZoomMinusButton.BringToFront();
					this.ZoomPlussButton.BringToFront();
				}
				else
				{
					this.ZoomPlussButton.Visible = false;
					this.ZoomMinusButton.Visible = false;
				}
				if (this.AlignMapButton.Visible)
				{
					this.ZoomMinusButton.SetNewLocation(SizeAndLocationClass.GetLocationAboveControl(this.AlignMapButton));
					this.ZoomPlussButton.SetNewLocation(SizeAndLocationClass.GetLocationAboveControl(this.ZoomMinusButton));
					return;
				}
			}
			else
			{
				this.ZoomPlussButton.Visible = false;
				this.ZoomMinusButton.Visible = false;
			}
		}

		/// <summary>
		/// Shows the open-menu button set. The demo arrows appear only in demo or 2D mode.
		/// Move-line and list buttons are always hidden here. The layer button follows
		/// showDXFLayerButton, the correction shortcut follows the GNSS brand, and the log button
		/// follows ShowLogButtonInDiggingWindow.
		/// </summary>
		private void MenuButton_OpenButtons()
		{
			ColorToShow colorToSHow = this.mainMenuForm.colorToSHow;
			if (colorToSHow == ColorToShow.Night)
			{
				this.MenuButton.Image = this.MenuClosePicture;
			}
			this.MainMenuButton.Visible = true;
			this.MenuButton.Visible = true;
			if (UsefulBoolMethods.DemoOr2DMode(this.mainMenuForm.SelectedMode))
			{
				this.UpButton.Visible = true;
				this.DownButton.Visible = true;
				this.RightButton.Visible = true;
				this.LeftButton.Visible = true;
			}
			this.DiggingSettingsButton.Visible = true;
			this.MenuButton.ButtonPressed = true;
			this.MeasureButton.Visible = true;
			this.SelectLineButton.Visible = true;
			this.MoveLineButton.Visible = false;
			this.ListButton.Visible = false;
			if (this.mainMenuForm.zalriViaBackGroundMapStruct.Length < 1 && this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.Land_XML_StringLines)
			{
				this.MoveLineButton.Visible = false;
				this.SelectLineButton.Visible = false;
			}
			this.SelectPointButton.Visible = true;
			this.CreateLineButton.Visible = true;
			this.ListButton.Visible = false;
			if (!UsefulBoolMethods.ShowSelectPointButton(this.digModeZalriViaGPS, this.mainMenuForm.zalriViaBackGroundMapStruct.Length))
			{
				this.SelectPointButton.Visible = false;
			}
			if (!UsefulBoolMethods.ShowCreateLineTButton(this.digModeZalriViaGPS, this.mainMenuForm.zalriViaBackGroundMapStruct.Length))
			{
				this.CreateLineButton.Visible = false;
			}
			this.StorePointButton.Visible = true;
			this.AutomaticStorageButton.Visible = false;
			this.LastInfoButton.Visible = false;
			this.ViewButton.Visible = true;
			// The reference-length button appears only when the digging length and the bucket tip
			// in use allow it. It shares a grid cell with the layer button, which ButtonSettings
			// placed elsewhere in that case.
			if (UsefulBoolMethods.ShowDigLengthButton(this.drawImageClass.bShowDiggingLength, this.drawImageClass.updateExcavator.partOfBucketTipToUse))
			{
				this.ReferenceLengthButton.Visible = true;
			}
			this.WayPointButton.Visible = true;
			this.DXFLayerButton.Visible = this.showDXFLayerButton;
			this.AlignMapButton.Visible = true;
			this.CloseButton.Visible = false;
			this.ZoomMinusButton.Visible = false;
			this.ZoomPlussButton.Visible = false;
			this.FactorySettingsButton.Visible = false;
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
			this.OKButton.Visible = false;
		}

		/// <summary>
		/// Waypoint mode shows only OK. OKButton_Pressed leaves the mode and restores the closed
		/// menu.
		/// </summary>
		private void OnlyOkButtonVisible()
		{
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
			this.StorePointButton.Visible = false;
			this.AutomaticStorageButton.Visible = false;
			this.LastInfoButton.Visible = false;
			this.ViewButton.Visible = false;
			this.WayPointButton.Visible = false;
			this.DXFLayerButton.Visible = false;
			this.AlignMapButton.Visible = false;
			this.CloseButton.Visible = false;
			this.ZoomPlussButton.Visible = false;
			this.FactorySettingsButton.Visible = false;
			this.ZoomMinusButton.Visible = false;
			this.ShortCutProjectsButton.Visible = false;
			this.ShortCutCorrectionSourceButton.Visible = false;
			this.QuickBucketButton.Visible = false;
			this.PreferencesButton.Visible = false;
			this.LogSystemButton.Visible = false;
			this.VerifyButton.Visible = false;
			this.ProjectInfoButton.Visible = false;
			this.GPSStatusButton.Visible = false;
			this.QuickRefPointBucketButton.Visible = false;
			this.UpButton.Visible = false;
			this.DownButton.Visible = false;
			this.RightButton.Visible = false;
			this.LeftButton.Visible = false;
			this.OKButton.Visible = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets DPI-based auto-scaling, and KeyPreview so that the form sees key events before the
		/// focused control.
		/// </summary>
		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.ClientSize = new Size(638, 455);
			base.KeyPreview = true;
			base.Name = "DiggingForm3D";
			this.Text = "DiggingForm3D";
			base.ResumeLayout(false);
		}

		/// <summary>
		/// The number of consecutive insufficient-accuracy sensor events allowed before
		/// OnNewSensorData reacts. With 70, the 72nd event triggers.
		/// </summary>
		private const int insufficientAccuracyLimit = 70;

		/// <summary>
		/// Times the office sync interval in OnNewSensorData, starting when the form is created.
		/// </summary>
		private readonly HighPerformanceTimer checkIfNewFileAvailable = new HighPerformanceTimer();

		private readonly bool showDXFLayerButton;

		/// <summary>
		/// Holds the latest sensor-handling task. Each event replaces it.
		/// </summary>
		private Task _handleSensorDataTask;

		/// <summary>
		/// Measures how long the current press has lasted. MouseDown resets it, and it is read in
		/// MouseUp and OnNewSensorData.
		/// </summary>
		private HighPerformanceTimer _highPerformanceTimer;

		/// <summary>
		/// When true, sensor handlers finishing their work do not reattach. It is set while the
		/// window is paused, closing or in camera-turn mode.
		/// </summary>
		private bool bDoNotLogOnAgain;

		private bool bDraw;

		/// <summary>
		/// False while a frame is being drawn in OnNewSensorData, so frames are never drawn on top
		/// of each other.
		/// </summary>
		private bool bFinishedDrawing = true;

		private bool bFirstPointSelectedCreateLine;

		/// <summary>
		/// The beeper phase. True means the next MakeSound call raises RTS, and false means it
		/// lowers RTS.
		/// </summary>
		private bool bSoundheightAlarm = true;

		private readonly DiggingModes_ZalriViaGPS digModeZalriViaGPS;

		private SoundSetting soundSettingEnum;

		private bool projectInfoMode;

		private bool gpsStatusMode;

		private bool bMeasureMode;

		/// <summary>
		/// The last stored documentation record. SetAndStoreDocumentationPoint rebuilds it on each
		/// call.
		/// </summary>
		public DocumentationStruct docStruct;

		private int insufficientAccuracyCounter;

		private readonly bool _isWaypointActive;

		private bool beeperOK;

		/// <summary>
		/// The press duration that separates a tap from a drag, in _highPerformanceTimer units.
		/// </summary>
		private readonly double limitMove = 0.5;

		private bool ReconnectGPSNtripButtonPushed;

		private PictureBoxButton ReconnectGPSNtripButton;

		private SerialPort serialPort;

		/// <summary>
		/// Set on the first paint of the picture. Until then, UpdateImage does not assign frames.
		/// </summary>
		private bool paintCalled;

		/// <summary>
		/// Holds the press position after MouseDown, and the drag vector after MouseUp.
		/// </summary>
		private Point pMouseDownPoint;

		private readonly double stepToTake = 1.0;

		private PictureBox timerPictureBox;

		private Graphics timerGraphics;

		private Bitmap timerBitmap;

		private ZalriVia.Business.Entities.CodeList.TypeOfDocumentation typeOfDocumentation;

		/// <summary>
		/// True between a press and its release. OnNewSensorData uses it for the "move machine"
		/// overlay.
		/// </summary>
		private bool downLast;

		/// <summary>
		/// Serialises DrawToScreen between sensor frames and button handlers.
		/// </summary>
		private readonly object _drawingLock = new object();

		/// <summary>
		/// Set by the office sync through its ref parameter. The next sensor event then shows the
		/// benchmark reminder.
		/// </summary>
		private bool remindBenchmark;

		private bool synchedFirstTime;

		private bool previousInsufficient;

		private System.Windows.Forms.Timer windowsFormsTimer;

		private PictureBoxButton UpButton;

		private PictureBoxButton DownButton;

		private PictureBoxButton LeftButton;

		private PictureBoxButton RightButton;

		private bool bCalulatorShown;

		private Calculator calulator;

		/// <summary>
		/// The view to return to when leaving a mode. It is shared by all modes.
		/// </summary>
		private TypeOfViewEnumZalriViaGPSEnum previousTypeOfView;

		private bool bQuickRefBucket;

		private bool bPrevoisBigBucket;

		private bool bSelectLine;

		private bool bPrevShowDigHeight;

		private bool bPrevShowTrack;

		private bool bPrevShowBucketView;

		private bool bPrevShowTopView;

		private bool bPrevShowDiggingLength;

		/// <summary>
		/// Makes MouseUp ignore one release after a selection mode ends.
		/// </summary>
		private bool deselectJustPressedIgonore;

		private bool bSelectPoint;

		private bool bCreateLine;

		private readonly object lockSyncFinished = new object();

		/// <summary>
		/// True when no DoSqlWork is running. It is read and written under lockSyncFinished.
		/// </summary>
		private bool syncFinished = true;

		private IContainer components;

		private PictureBoxButton AutomaticStorageButton;

		private PictureBoxButton LastInfoButton;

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

		private PictureBoxButton ReferenceLengthButton;

		private Bitmap MenuOpenPicture;

		private Bitmap MenuClosePicture;

		private PictureBoxButton QuickBucketButton;

		private PictureBoxButton ListButton;
	}
}
