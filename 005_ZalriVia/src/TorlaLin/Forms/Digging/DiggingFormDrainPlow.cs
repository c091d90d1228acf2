/*
 * Runs a full-screen digging view that redraws the machine and bucket over project ground data
 * each time the serial port supervisor raises NewSensorData, and logs bucket positions into an
 * as-built documentation. The sensor handler removes itself on every event and hands the work to
 * the thread pool. The worker adds the handler back only after drawing, and only when no picking
 * mode, GPS setup or close is under way. Worker results reach the screen through Invoke. How long
 * a mouse press lasts decides between zoom, pan and a tap that selects a line, point or bucket
 * tip. Mode buttons save the current view type and restore it when the mode ends; other buttons
 * open another form and dispose this one.
 */
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.Business.Entities;
using ZalriVia.DrawingClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using TorlaLin.Forms.Settings.BucketSettings;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup;
using TorlaLin.Forms.Verification;
using TorlaLin.HelpClasses;
using TorlaLin.Mathematics;
using TorlaLin.Structs;
using TorlaLin.Text;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.NewDocumentation;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging
{
	public class DiggingFormDrainPlow : ZalriVia.Forms.DiggingFormBase
	{
		#region variables

		/// <summary>
		/// Measures time since the last check for new messages and documentation. OnNewSensorData
		/// compares it with 300 and resets it after each check, so the check runs at most once per
		/// that interval.
		/// </summary>
		private readonly ZalriVia.Common.ConfigurationManagement.HighPerformanceTimer
			checkIfNewFileAvailable =
				new ZalriVia.Common.ConfigurationManagement.HighPerformanceTimer();

		/// <summary>
		/// Name of the as-built documentation, built in the constructor from the project name, an
		/// underscore and the translated as-built text. For example, project "Road1" and text
		/// "AsBuilt" give "Road1_AsBuilt". Every logged point is written to this documentation.
		/// </summary>
		private readonly string currentDocumentation = string.Empty;
		/// <summary>
		/// Number of consecutive insufficient-accuracy draw cycles counted before the GPS status
		/// view is forced on and the reconnect button may be shown. The counter is pinned one above
		/// this value.
		/// </summary>
		private const int insufficientAccuracyLimit = 70;
		/// <summary>
		/// Press duration, in the press timer's units, after which a release counts as a pan rather
		/// than a tap.
		/// </summary>
		private readonly double limitMove = 0.5;
		/// <summary>
		/// Press duration after which a release outside the TwoD view counts as a zoom. It is
		/// tested before limitMove, so a press longer than both zooms.
		/// </summary>
		private readonly double limitZoom = 2;

		/// <summary>
		/// Restarted on every mouse down. It is read on mouse up and by the worker to tell tap, pan
		/// and zoom apart, and to show the hint box while the press is held.
		/// </summary>
		private ZalriVia.Common.ConfigurationManagement.HighPerformanceTimer _highPerformanceTimer;
		/// <summary>
		/// When true, OnNewSensorData does not subscribe the sensor handler again. It is set while
		/// closing and during GPS setup, and cleared by runDiggingForm and at the end of
		/// SetSettingsGPS.
		/// </summary>
		private bool bDoNotLogOnAgain;
		/// <summary>
		/// False while a worker is inside the drawing block of OnNewSensorData. A worker that finds
		/// it false skips drawing and the accuracy watch for that reading.
		/// </summary>
		private bool bFinishedDrawing = true;
		/// <summary>
		/// In create-line mode, stays false until the first end point has been picked.
		/// SetShowToFalse clears it on every mode entry.
		/// </summary>
		private bool bFirstPointSelectedCreateLine;
		/// <summary>
		/// Counts consecutive draw cycles with insufficient accuracy. It resets to zero as soon as
		/// a cycle has sufficient accuracy.
		/// </summary>
		private int insufficientAccuracyCounter;

		/// <summary>
		/// Bucket position at the last reading that moved more than 5 units in the XY plane. New
		/// readings are measured against it. It starts at the type's default value.
		/// </summary>
		private ZalriVia.Business.Kinematics.dVector3 lastPointStored;
		/// <summary>
		/// Latest bucket coordinate, read in the sensor handler on the event's thread.
		/// </summary>
		private ZalriVia.Business.Kinematics.dVector3 positionRightNow;
		private TorlaLin.Controls.PictureBoxButton ReconnectGPSNtripButton;
		/// <summary>
		/// Project that the constructor reads as current. It is used for the documentation name and
		/// when storing points.
		/// </summary>
		private readonly string projectNameToUse = string.Empty;

		/// <summary>
		/// Timer to make stuff running after loading
		/// </summary>
		private System.Windows.Forms.Timer windowsFormsTimer;

		/// <summary>
		/// True between a start press and a stop press of the storage button. OnCoordinateStored
		/// stores nothing while it is false.
		/// </summary>
		private bool loggRunning;

		#endregion

		#region Controls

		private TorlaLin.Controls.MenuPictureBoxButton MenuButton;

		private TorlaLin.Controls.PictureBoxButton MainMenuButton;

		private TorlaLin.Controls.PictureBoxButton DiggingSettingsButton;

		private TorlaLin.Controls.PictureBoxButton VerifyButton;

		private TorlaLin.Controls.PictureBoxButton PreferencesButton;

		private TorlaLin.Controls.PictureBoxButton LogSystemButton;

		private TorlaLin.Controls.PictureBoxButton ViewButton;

		private TorlaLin.Controls.PictureBoxButton WayPointButton;

		private TorlaLin.Controls.PictureBoxButton AlignMapButton;

		private TorlaLin.Controls.PictureBoxButton ShortCutProjectsButton;

		private TorlaLin.Controls.PictureBoxButton ShortCutCorrectionSourceButton;

		private TorlaLin.Controls.MenuPictureBoxButton ProjectInfoButton;

		private TorlaLin.Controls.MenuPictureBoxButton GPSStatusButton;

		private TorlaLin.Controls.MenuPictureBoxButton QuickRefPointBucketButton;

		private TorlaLin.Controls.MenuPictureBoxButton MeasureButton;

		private TorlaLin.Controls.MenuPictureBoxButton SelectLineButton;

		private TorlaLin.Controls.MenuPictureBoxButton MoveLineButton;

		private TorlaLin.Controls.MenuPictureBoxButton SelectPointButton;

		private TorlaLin.Controls.MenuPictureBoxButton CreateLineButton;

		private TorlaLin.Controls.PictureBoxButton AutomaticStorageButton;

		private TorlaLin.Controls.PictureBoxButton DeselectLineButton;

		private TorlaLin.Controls.PictureBoxButton OKButton;

		private TorlaLin.Controls.PictureBoxButton ReferenceLengthButton;

		private TorlaLin.Controls.PictureBoxButton QuickBucketButton;

		private TorlaLin.Controls.PictureBoxButton ListButton;

		private Bitmap MenuOpenPicture;
		private Bitmap MenuClosePicture;
		/// <summary>
		/// Set once all objects exist. OnNewSensorData draws only when it is true.
		/// </summary>
		private bool bDraw;
		/// <summary>
		/// Digging mode read for the current project in the constructor. It decides which select
		/// buttons exist and are shown, and whether a tap in select-line mode picks points and
		/// lines or a background-map line.
		/// </summary>
		private readonly DiggingModes_ZalriViaGPS digModeZalriViaGPS;
		private bool projectInfoMode;
		private bool gpsStatusMode;
		private bool bMeasureMode;
		/// <summary>
		/// Last full documentation record built by SetAndStoreDocumentationPoint.
		/// </summary>
		public DocumentationStruct docStruct;
		private readonly bool bWayPointActive;
		/// <summary>
		/// Set once the reconnect button is pressed. After that the worker no longer shows the
		/// button again.
		/// </summary>
		private bool ReconnectGPSNtripButtonPushed;
		/// <summary>
		/// Set on the first Paint of the picture box. UpdateImage pushes nothing before it, and
		/// that first Paint is also where sensor updates are first subscribed.
		/// </summary>
		private bool paintCalled;
		/// <summary>
		/// Holds the press position on mouse down. On mouse up it is overwritten with the drag
		/// offset, release minus press.
		/// </summary>
		private Point pMouseDownPoint;
		/// <summary>
		/// Hint box drawn over the map while a press is held. Mouse up hides it again.
		/// </summary>
		private PictureBox timerPictureBox;
		private Graphics timerGraphics;
		private Bitmap timerBitmap;
		/// <summary>
		/// True between mouse down and mouse up. The worker shows the zoom or move hint only while
		/// it is set.
		/// </summary>
		private bool downLast;

		/// <summary>
		/// Set by the first press of the storage button. From then on the sensor handler offers
		/// moved positions to OnCoordinateStored.
		/// </summary>
		private bool startLoggingPressed;
		private bool previousInsufficient;

		private TorlaLin.Controls.PictureBoxButton UpButton;
		private TorlaLin.Controls.PictureBoxButton DownButton;
		private TorlaLin.Controls.PictureBoxButton LeftButton;
		private TorlaLin.Controls.PictureBoxButton RightButton;
		/// <summary>
		/// Whether the line-offset calculator is on screen. MoveLineButton toggles it.
		/// </summary>
		private bool bCalulatorShown;
		private ZalriVia.GraphicClasses.Calculator calulator;
		/// <summary>
		/// View type saved on entering the GPS status, project info, quick bucket-tip, select-line,
		/// select-point or create-line mode. It is restored when that mode ends.
		/// </summary>
		private ZalriVia.DrawingClasses.DrawImageClass.TypeOfViewEnumZalriViaGPSEnum previousTypeOfView;
		/// <summary>
		/// Quick bucket-tip mode. While it is on, a tap chooses which part of the bucket tip is
		/// used.
		/// </summary>
		private bool bQuickRefBucket;
		/// <summary>
		/// Big-bucket-view setting saved on entering quick bucket-tip mode and restored on leaving
		/// it.
		/// </summary>
		private bool bPrevoisBigBucket;
		private bool bSelectLine;
		/// <summary>
		/// This field and the other bPrevShow fields hold the overlay flags that SetShowToFalse
		/// turns off, so SetShowToOriginalSettings can restore them.
		/// </summary>
		private bool bPrevShowDigHeight;
		private bool bPrevShowTrack;
		private bool bPrevShowBucketView;
		private bool bPrevShowTopView;
		private bool bPrevShowDiggingLength;
		/// <summary>
		/// Set when a mode button turns its mode off, so the next picture-box release is ignored
		/// instead of being taken as a tap.
		/// </summary>
		private bool deselectJustPressedIgonore;
		private bool bSelectPoint;
		private bool bCreateLine;

		private static byte[] DataByteArray = new byte[256];

		#endregion

		#region Constructors

		/// <summary>
		/// The assignments follow a fixed order. mainMenuForm must be set first because the colour,
		/// excavator and project settings are read through it. The digging mode must be read before
		/// AddControlsAndCreateObjects because ButtonSettings branches on it. The documentation
		/// name needs projectNameToUse, so it is built after that field is set.
		/// </summary>
		public DiggingFormDrainPlow(
			MainMenu.MainMenuForm mainMenuFormIncoming,
			bool bWayPointActiveIncoming)
		{
			this.mainMenuForm = mainMenuFormIncoming;
			this.mainMenuForm.colorToSHow = this.mainMenuForm.ex.Read_DiggingWindowColor(
				this.mainMenuForm.ex.GetCurrentExcavatorName);

			this.bWayPointActive = bWayPointActiveIncoming;
			this.InitializeComponent();

			// Read the digmode
			this.digModeZalriViaGPS =
				this.mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(
					this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
			this.projectNameToUse = this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject;
			this.currentDocumentation = this.projectNameToUse + "_" +
										this.mainMenuForm.allTextStrings.Documentation_AsBuilt;
			// Ensures the as-built documentation exists and is the project's current documentation
			// before any point can be stored into it.
			this.SaveAsBuiltifNeeded(this.currentDocumentation);

			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Stores the asbuilt if needed, so we have a asbuilt documentation in pointdocdata-folder
		/// </summary>
		/// <param name="docName">Documentation name</param>
		private void SaveAsBuiltifNeeded(string docName)
		{
			// Marks docName as the project's current documentation only when it differs. It then
			// looks the name up in the list of all documentation with an exact, case-sensitive
			// compare and creates it when absent. A second call with the same name therefore
			// creates nothing.
			if (this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(
					this.projectNameToUse) != docName)
			{
				this.mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentDocumentation(
					this.projectNameToUse,
					docName);
			}

			// The list is scanned linearly. An empty list simply leads to creation.
			var re =
				this.mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationOnZalriVia();

			var containsDoc = false;
			for (var i = 0; i < re.Length; i++)
			{
				if (re[i] == docName)
				{
					containsDoc = true;
					break;
				}
			}

			// Doesn't exists. Create new
			if (!containsDoc)
			{
				this.mainMenuForm.zalriViaProjectSettingsIO.CreateNewDocumentation(
					this.projectNameToUse,
					docName,
					this.mainMenuForm);
			}
		}

		// End of construktor
		#endregion

		#region On off commands

		private void PictureBox_ZalriViaForm_MouseUp(object sender, MouseEventArgs e)
		{
			// The first release after a mode button turned its mode off is swallowed, and the flag
			// is cleared here. Only the press state and the hint are reset for that release.
			if (this.deselectJustPressedIgonore)
			{
				this.deselectJustPressedIgonore = false;
				this.downLast = false;
				this.timerPictureBox.Visible = false;
				return;
			}

			// A normal release. The hint is hidden and the form is disabled while the gesture is
			// handled, and it is enabled again at the end.
			this.downLast = false;
			this.timerPictureBox.Visible = false;
			this.Enabled = false;

			// The gesture depends on how long the press lasted. Longer than limitZoom, outside
			// TwoD and outside a picking mode, it zooms. Longer than limitMove, it pans. Anything
			// shorter is a tap. A long press in TwoD therefore falls through to the pan branch.
			if (this._highPerformanceTimer.TimeElapsed() > this.limitZoom &&
				!this.InSelectionWindow() && this.drawImageClass.typeOfViewEnumZalriViaGPSEnum !=
				DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TwoD)
			{
				// pMouseDownPoint now becomes the drag vector from press to release.
				this.pMouseDownPoint.X = e.X - this.pMouseDownPoint.X;
				this.pMouseDownPoint.Y = e.Y - this.pMouseDownPoint.Y;

				// Zooming
				var diffPercXuse =
					Math.Abs(this.pMouseDownPoint.X) * 100f /
					this.mainMenuForm.ComputerScreenResolution.Width;
				var diffPercYuse =
					Math.Abs(this.pMouseDownPoint.Y) * 100f /
					this.mainMenuForm.ComputerScreenResolution.Height;

				// The horizontal drag as a percentage of screen width sets the zoom step. For
				// example, a 200 pixel drag on an 800 pixel wide screen gives 25.
				switch (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum)
				{
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView:
						// In top view, dragging left enlarges the camera distance by that
						// percentage and dragging right shrinks it. For example, distance 100 at
						// 25 percent gives 125 or 75. Growth is applied only below 200 and
						// shrinking only above 10, so a single step can still pass those bounds.
						if (this.pMouseDownPoint.X < 0)
						{
							// Zoom out (opposit on top)
							if (this.drawImageClass.gpsGetInfo.camClass.DistanceTopView < 200)
							{
								this.drawImageClass.gpsGetInfo.camClass.DistanceTopView =
									this.drawImageClass.gpsGetInfo.camClass.DistanceTopView +
									this.drawImageClass.gpsGetInfo.camClass.DistanceTopView *
									diffPercXuse / 100;
							}
						}
						else
						{
							// Zoom in (opposit on top)
							if (this.drawImageClass.gpsGetInfo.camClass.DistanceTopView > 10)
							{
								this.drawImageClass.gpsGetInfo.camClass.DistanceTopView =
									this.drawImageClass.gpsGetInfo.camClass.DistanceTopView -
									this.drawImageClass.gpsGetInfo.camClass.DistanceTopView *
									diffPercXuse / 100;
							}
						}

						// Camera vectors must be recomputed from the new distance before the
						// ground is redrawn and pushed to the screen.
						this.drawImageClass.SetCameraVectorsTopView();
						this.drawImageClass.gpsGetInfo.ReDrawGround();
						this.DrawToScreen();
						break;
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD:
						// In 3D the look-at vector is scaled instead. A rightward 25 percent drag
						// multiplies it by 0.75 and a leftward one by 1.25; a zero drag takes the
						// else branch and scales by 1.
						if (this.pMouseDownPoint.X > 0)
						{
							this.drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(1 -
								diffPercXuse / 100);
						}
						else
						{
							this.drawImageClass.gpsGetInfo.camClass.vLookAtVector.Scale(1 +
								diffPercXuse / 100);
						}

						this.drawImageClass.SetCameraVectorsThreeD();
						this.drawImageClass.gpsGetInfo.ReDrawGround();
						this.DrawToScreen();
						break;
				}
			}
			else if (this._highPerformanceTimer.TimeElapsed() > this.limitMove &&
					 !this.InSelectionWindow())
			{
				// Same drag vector as in the zoom branch, used here for panning.
				this.pMouseDownPoint.X = e.X - this.pMouseDownPoint.X;
				this.pMouseDownPoint.Y = e.Y - this.pMouseDownPoint.Y;

				// Move the image
				var diffPercXuse =
					Math.Abs(this.pMouseDownPoint.X) * 100f /
					this.mainMenuForm.ComputerScreenResolution.Width;
				var diffPercYuse =
					Math.Abs(this.pMouseDownPoint.Y) * 100f /
					this.mainMenuForm.ComputerScreenResolution.Height;

				switch (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum)
				{
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView:
						// The direction is Math.Atan2(X, Y), the angle from the screen's downward
						// Y axis towards X. For example, a drag straight right gives π/2 and one
						// straight down gives 0. The distance is the mean of both percentages, so
						// 30 and 10 give 20.
						this.drawImageClass.gpsGetInfo.camClass.MoveTopView(
							(float)Math.Atan2(
								this.pMouseDownPoint.X,
								this.pMouseDownPoint.Y),
							(diffPercYuse + diffPercXuse) / 2);

						this.drawImageClass.SetCameraVectorsTopView();
						this.drawImageClass.gpsGetInfo.ReDrawGround();
						this.DrawToScreen();
						break;
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD:
						this.drawImageClass.gpsGetInfo.camClass.MoveThreeD(
							(float)Math.Atan2(
								this.pMouseDownPoint.X,
								this.pMouseDownPoint.Y),
							(diffPercYuse + diffPercXuse) / 2);

						this.drawImageClass.SetCameraVectorsThreeD();
						this.drawImageClass.gpsGetInfo.ReDrawGround();
						this.DrawToScreen();
						break;
					case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TwoD:
						// In TwoD only the drawing class moves its map. This branch asks for no
						// redraw, so the next draw shows the change.
						this.drawImageClass.MoveTwoD(
							(float)Math.Atan2(
								this.pMouseDownPoint.X,
								this.pMouseDownPoint.Y),
							(diffPercYuse + diffPercXuse) / 2);
						break;
				}
			}
			else
			{
				// Select

				// New to chang representation of what bucket to use with refbucket
				if (this.bQuickRefBucket)
				{
					// Tap branch. In quick bucket-tip mode the tapped part is found by comparing
					// screen distances from the tap: left against middle first, then right against
					// middle, otherwise middle.
					var topLeftBucket =
						this.drawImageClass.updateExcavator.GetBucketTipPointBucketView(
							PartOfBucketTipToUse.Left);
					var topMiddleBucket =
						this.drawImageClass.updateExcavator.GetBucketTipPointBucketView(
							PartOfBucketTipToUse.Middle);
					var topRightBucket =
						this.drawImageClass.updateExcavator.GetBucketTipPointBucketView(
							PartOfBucketTipToUse.Right);

					// defaultFirstChoise is the tip part in use before this tap. Tapping the part
					// already in sole use switches to LeftAndRight and forces the digging length
					// display on. Tapping another part selects it alone and reads the length
					// display setting back from the shared digging settings. Each choice is also
					// written to the excavator settings.
					var defaultFirstChoise =
						this.drawImageClass.updateExcavator.partOfBucketTipToUse;

					// Test if it click is closest to left
					if (MathLibrary.GetDistanceBetweenPoints(
						new Point(e.X, e.Y),
						topLeftBucket) <
						MathLibrary.GetDistanceBetweenPoints(
							new Point(e.X, e.Y),
							topMiddleBucket))
					{
						// Left clicked, use left or left and right if you pushed left now too
						if (defaultFirstChoise == PartOfBucketTipToUse.Left)
						{
							// Only one left. Use two
							this.drawImageClass.bShowDiggingLength = true;
							this.drawImageClass.updateExcavator.partOfBucketTipToUse =
								PartOfBucketTipToUse.LeftAndRight;
							this.mainMenuForm.ex.Write_PartOfBucket(
								this.mainMenuForm.ex.GetCurrentExcavatorName,
								PartOfBucketTipToUse.LeftAndRight);
						}
						else
						{
							// More than one to chose from. Use this
							this.drawImageClass.bShowDiggingLength =
								this.mainMenuForm.ex.DigSet_ReturnBoolValue(
									this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
										23,
										out this.mainMenuForm.ex.sStringThatHasNoUse,
										out this.mainMenuForm.ex.bLengthMeasurement),
									this.mainMenuForm.ex.bLengthMeasurement);
							this.drawImageClass.updateExcavator.partOfBucketTipToUse =
								PartOfBucketTipToUse.Left;
							this.mainMenuForm.ex.Write_PartOfBucket(
								this.mainMenuForm.ex.GetCurrentExcavatorName,
								PartOfBucketTipToUse.Left);
						}
					}
					else if (MathLibrary.GetDistanceBetweenPoints(
						new Point(e.X, e.Y),
						topRightBucket) <
							 MathLibrary.GetDistanceBetweenPoints(
								 new Point(e.X, e.Y),
								 topMiddleBucket))
					{
						// Right selected, right or right and left if left was selected
						if (defaultFirstChoise == PartOfBucketTipToUse.Right)
						{
							// Only one left. Use two
							this.drawImageClass.bShowDiggingLength = true;
							this.drawImageClass.updateExcavator.partOfBucketTipToUse =
								PartOfBucketTipToUse.LeftAndRight;
							this.mainMenuForm.ex.Write_PartOfBucket(
								this.mainMenuForm.ex.GetCurrentExcavatorName,
								PartOfBucketTipToUse.LeftAndRight);
						}
						else
						{
							// More than one to chose from. Use this
							this.drawImageClass.bShowDiggingLength =
								this.mainMenuForm.ex.DigSet_ReturnBoolValue(
									this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
										23,
										out this.mainMenuForm.ex.sStringThatHasNoUse,
										out this.mainMenuForm.ex.bLengthMeasurement),
									this.mainMenuForm.ex.bLengthMeasurement);
							this.drawImageClass.updateExcavator.partOfBucketTipToUse =
								PartOfBucketTipToUse.Right;
							this.mainMenuForm.ex.Write_PartOfBucket(
								this.mainMenuForm.ex.GetCurrentExcavatorName,
								PartOfBucketTipToUse.Right);
						}
					}
					else // Middle selected
					{
						// We should diplay the middle. If that is all that's selected, use two
						if (defaultFirstChoise == PartOfBucketTipToUse.Middle)
						{
							// Only one left. Use two
							this.drawImageClass.bShowDiggingLength = true;
							this.drawImageClass.updateExcavator.partOfBucketTipToUse =
								PartOfBucketTipToUse.LeftAndRight;
							this.mainMenuForm.ex.Write_PartOfBucket(
								this.mainMenuForm.ex.GetCurrentExcavatorName,
								PartOfBucketTipToUse.LeftAndRight);
						}
						else
						{
							// More than one to chose from. Use this
							this.drawImageClass.bShowDiggingLength =
								this.mainMenuForm.ex.DigSet_ReturnBoolValue(
									this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
										23,
										out this.mainMenuForm.ex.sStringThatHasNoUse,
										out this.mainMenuForm.ex.bLengthMeasurement),
									this.mainMenuForm.ex.bLengthMeasurement);
							this.drawImageClass.updateExcavator.partOfBucketTipToUse =
								PartOfBucketTipToUse.Middle;
							this.mainMenuForm.ex.Write_PartOfBucket(
								this.mainMenuForm.ex.GetCurrentExcavatorName,
								PartOfBucketTipToUse.Middle);
						}
					}
				}
				else if (this.bSelectLine)
				{
					// Select the closest backgroundmap
					if (this.digModeZalriViaGPS ==
						DiggingModes_ZalriViaGPS.LandXML_LineAndPoints ||
						this.digModeZalriViaGPS ==
						DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
					{
						// Modes with points and lines pick the nearest of either. Other modes pick
						// the nearest background-map line and make its map the current one.
						this.drawImageClass.SelectNearestLinePointsAndLines(e.X, e.Y);
					}
					else
					{
						this.drawImageClass.SelectNearestLine(e.X, e.Y);

						// Records where the left and right bucket tips were when the line was created
						this.drawImageClass.SetCurrentBackGroundMap();
					}

					// After a selection the ground is rebuilt and drawn, so the highlighted item
					// shows at once.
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
				else if (ZalriVia.UsefulBoolMethods.InsideRectangle(
							 e.X,
							 e.Y,
							 this.drawImageClass.OriginalBucketViewSize))
				{
					// A tap inside the bucket view toggles its big size. bRecalcBucketView asks
					// the drawing class to rebuild it on the next draw.
					if (this.drawImageClass.bBigBucketView)
					{
						this.drawImageClass.bBigBucketView = false;
					}
					else
					{
						this.drawImageClass.bBigBucketView = true;
					}

					// Need to recalculate
					this.drawImageClass.bRecalcBucketView = true;
				}
				else
				{
					// Normal press w no other button. Deselect
					this.ToDoWhenChangingView();
				}

				// A tap result is drawn here directly when sensor updates are not running, the
				// sensor is emulated, or startup verification is still running. This way the
				// change shows without waiting for a sensor cycle.
				if ((this.mainMenuForm.bjornsSensorWhenNotStartup ==
					 BjornsSensorStatusWhenNotStartup.NotRunning) ||
					(this.mainMenuForm.bjornsSensorStartupStatus ==
					 BjornsSensorStartupStatusEnum.StartupVerificationRunning) ||
					(this.mainMenuForm.bjornsSensorStartupStatus ==
					 BjornsSensorStartupStatusEnum.BjornEmulated))
				{
					this.DrawToScreen();
				}
			}

			// Input is enabled again after every gesture except the ignored release.
			this.Enabled = true;
		}

		/// <summary>
		/// True in any of the three picking modes. In these modes zoom and pan are blocked, so
		/// every release is handled as a tap on a still map.
		/// </summary>
		private bool InSelectionWindow()
		{
			return this.bSelectLine || this.bSelectPoint || this.bCreateLine;
		}

		#endregion

		#region Methods and timer

		/// <summary>
		/// Called after the first end point of a new line is picked, here or by the point list
		/// form. It draws the pick, marks the first point as done and clears the drawing class's
		/// select-point flag, so the next tap goes to SelectNearestPointForCreateLine.
		/// </summary>
		public override void ToDoWhenSelectFirstPointCreateLine()
		{
			this.drawImageClass.gpsGetInfo.ReDrawGround();
			this.DrawToScreen();
			this.bFirstPointSelectedCreateLine = true;
			drawImageClass.bSelectPoint = false;
		}

		/// <summary>
		/// Fires about every 10 ms from the forms timer on the UI thread and only polls the
		/// joysticks.
		/// </summary>
		private void windowsFormsTimer_Tick(object sender, EventArgs e)
		{
			this.PollJoySticks();
		}

		#endregion

		#region Dispose

		/// <summary>
		/// bDoNotLogOnAgain is set first so a worker still inside OnNewSensorData does not add the
		/// sensor handler back. Each event handler is removed before its control is disposed, then
		/// the drawing class is disposed, and the form itself is closed and disposed last. The null
		/// checks let this run even when some controls were never created.
		/// </summary>
		public override void DisposeAndClose()
		{
			this.bDoNotLogOnAgain = true;

			ZalriVia.UseFulDisposeMethods.Dispose(this.calulator);

			// Dispose windowsFormsTimer stuff
			if (this.windowsFormsTimer != null)
			{
				this.windowsFormsTimer.Enabled = false;
				this.windowsFormsTimer.Tick -= this.windowsFormsTimer_Tick;
				ZalriVia.UseFulDisposeMethods.Dispose(this.windowsFormsTimer);
			}

			// Event registration
			PictureBox_ZalriViaForm.MouseUp -= PictureBox_ZalriViaForm_MouseUp;
			PictureBox_ZalriViaForm.MouseDown -= PictureBox_ZalriViaForm_MouseDown;

			// The sensor handler is detached here as well. Removing a delegate that is not
			// attached has no effect on a .NET event.
			if (this.mainMenuForm?.serialPortSupervisor != null)
			{
				this.mainMenuForm.serialPortSupervisor.NewSensorData -=
					this.serialPortSupervisor_NewSensorData;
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

			if (this.AlignMapButton != null)
			{
				this.AlignMapButton.Pressed -= this.AlignMapButton_Pressed;
			}

			if (this.ShortCutProjectsButton != null)
			{
				this.ShortCutProjectsButton.Pressed -= this.ShortCutProjectsButton_Pressed;
			}

			if (this.ShortCutCorrectionSourceButton != null)
			{
				this.ShortCutCorrectionSourceButton.Pressed -=
					this.ShortCutCorrectionSourceButton_Pressed;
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

			if (this.AutomaticStorageButton != null)
			{
				this.AutomaticStorageButton.Pressed -= this.AutomaticStorageButton_Pressed;
			}

			if (this.ReferenceLengthButton != null)
			{
				this.ReferenceLengthButton.Pressed -= this.ReferenceLengthButton_Pressed;
			}

			if (this.OKButton != null)
			{
				this.OKButton.Pressed -= this.OKButton_Pressed;
			}

			// Objects Dispose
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

			if (this.AlignMapButton != null)
			{
				this.AlignMapButton.Dispose();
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

			if (this.AutomaticStorageButton != null)
			{
				this.AutomaticStorageButton.Dispose();
			}

			if (this.OKButton != null)
			{
				this.OKButton.Dispose();
			}

			if (this.ReferenceLengthButton != null)
			{
				this.ReferenceLengthButton.Dispose();
			}

			// The menu arrow bitmaps are created by this form and disposed with it.
			if (this.MenuOpenPicture != null)
			{
				this.MenuOpenPicture.Dispose();
			}

			if (this.MenuClosePicture != null)
			{
				this.MenuClosePicture.Dispose();
			}

			// Classes
			if (this.drawImageClass != null)
			{
				this.drawImageClass.Dispose();
			}

			// Clean up WinForm stuff
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}

		#endregion

		#region Don't know what it's used for???

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
		}

		#endregion

		#region Move up, down, left and right

		private void UpButton_Click(object sender, EventArgs e)
		{
			// Nothing to do
		}

		/// <summary>
		/// Demo movement: left lowers the Y component of the demo GPS offset by one, right raises
		/// it, and down lowers X. Focus then returns to the picture box.
		/// </summary>
		private void LeftButton_Click(object sender, EventArgs e)
		{
			this.mainMenuForm.gpsInformation.demoMoveGps.Y =
				this.mainMenuForm.gpsInformation.demoMoveGps.Y - 1;
			this.PictureBox_ZalriViaForm.Focus();
		}

		private void RightButton_Click(object sender, EventArgs e)
		{
			this.mainMenuForm.gpsInformation.demoMoveGps.Y =
				this.mainMenuForm.gpsInformation.demoMoveGps.Y + 1;
			this.PictureBox_ZalriViaForm.Focus();
		}

		private void DownButton_Click(object sender, EventArgs e)
		{
			this.mainMenuForm.gpsInformation.demoMoveGps.X =
				this.mainMenuForm.gpsInformation.demoMoveGps.X - 1;
			this.PictureBox_ZalriViaForm.Focus();
		}

		#endregion

		#region Calls AddControlsAndCreateObjects and ButtonSettings

		/// <summary>
		/// Add buttons and pictureboxstuff
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			// Creates everything in an order that matters. First come the press timer and window
			// settings, then the drawing class sized to the screen. The buttons follow, which
			// MenuButton_CloseButtons and OnlyOkButtonVisible need to exist. After that the view
			// type, picture box image and mouse handlers, joystick timer and hint box are set up.
			// Paint is hooked last, and its first call starts sensor updates.
			try
			{
				this._highPerformanceTimer =
					new ZalriVia.Common.ConfigurationManagement.HighPerformanceTimer();
				this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

				// Refreshes the transformation, the height adjustment and the offset subtracted
				// from all coordinates before the drawing class is built.
				this.mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();

				// The drawing class starts in RefBucket reference mode.
				var referenceModeToStartWith = enumReferenceMode.RefBucket;

				var sizeToUse = new Size(
					this.mainMenuForm.ComputerScreenResolution.Width,
					this.mainMenuForm.ComputerScreenResolution.Height);

				this.drawImageClass = new ZalriVia.DrawingClasses.DrawImageClass(
					sizeToUse,
					this.mainMenuForm,
					referenceModeToStartWith);

				this.ButtonSettings();


				// Close all buttons but leave menubutton open
				this.MenuButton_CloseButtons(true);

				// Close all buttons if wayPoint is active
				if (this.bWayPointActive)
				{
					this.OnlyOkButtonVisible();
				}

				// With an active waypoint only the OK button shows and the view starts in top
				// view. Otherwise the view starts in TwoD.
				if (this.bWayPointActive)
				{
					this.drawImageClass.isWaypointActive = true;
					this.drawImageClass.typeOfViewEnumZalriViaGPSEnum =
						DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView;
				}
				else
				{
					this.drawImageClass.isWaypointActive = false;
					this.drawImageClass.typeOfViewEnumZalriViaGPSEnum =
						DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TwoD;
				}

				// The first screen bitmap is set directly here, because UpdateImage pushes nothing
				// until the first Paint.
				this.PictureBox_ZalriViaForm.Image =
					this.drawImageClass.ReturnScreenBitmap();
				this.PictureBox_ZalriViaForm.Refresh();

				// Event registration
				this.PictureBox_ZalriViaForm.MouseUp +=
					new MouseEventHandler(this.PictureBox_ZalriViaForm_MouseUp);
				this.PictureBox_ZalriViaForm.MouseDown +=
					new MouseEventHandler(this.PictureBox_ZalriViaForm_MouseDown);

				// Windows Forms Timer
				this.windowsFormsTimer = new System.Windows.Forms.Timer();
				this.windowsFormsTimer.Tick +=
					new EventHandler(this.windowsFormsTimer_Tick);
				// Joystick polling runs on the UI thread with a 10 ms interval.
				this.windowsFormsTimer.Enabled = true;
				this.windowsFormsTimer.Interval = 10;

				// Timer picturebox
				this.timerBitmap = new Bitmap((int)Math.Round(this.Size.Width / 2D, 0), (int)Math.Round(this.Size.Height / 4D, 0));
				// The hint bitmap is half the form width and a quarter of its height, placed a
				// quarter in from the left and top, so it is centred horizontally. For example, an
				// 800 by 600 form gives a 400 by 150 box at (200, 150).
				this.timerGraphics = Graphics.FromImage(this.timerBitmap);
				this.timerPictureBox = new PictureBox();

				this.timerPictureBox.Size = this.timerBitmap.Size;
				this.timerPictureBox.Location =
					new Point((int)Math.Round(this.Size.Width / 4D, 0), (int)Math.Round(this.Size.Height / 4D, 0));
				this.Controls.Add(this.timerPictureBox);
				this.timerPictureBox.Image = this.timerBitmap;
				this.timerPictureBox.Visible = false;
				// Drawing is allowed only from here on, once every object the worker uses exists.
				this.bDraw = true;
				this.PictureBox_ZalriViaForm.Paint +=
					this.PictureBox_ZalriViaForm_Paint;
			}
			catch (OutOfMemoryException)
			{
				// After the two message boxes, the buttons and menu bitmaps created so far are
				// disposed. A full garbage collection and a finalizer wait run, and then the whole
				// setup is called again. Each further out-of-memory failure repeats this cycle.
				MessageBox.Show(@"OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show(@"TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(
								false));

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

				// Try again
				this.AddControlsAndCreateObjects();
			}
		}

		#endregion

		#region Events to add an remove

		/// <summary>
		/// Hides the reconnect button and marks it pressed, so the worker won't show it again. It
		/// then starts receiver setup on the thread pool and shows the wait display, which
		/// SetSettingsGPS ends with StopWait.
		/// </summary>
		private void ReconnectGPSNtripButton_Pressed(object sender, EventArgs e)
		{
			this.ReconnectGPSNtripButtonPushed = true;
			this.ReconnectGPSNtripButton.Visible = false;
			ThreadPool.QueueUserWorkItem(this.SetSettingsGPS);

			this.StartWait(this.mainMenuForm.allTextStrings.GPS_GPSSetup);
			this.Enabled = true;
		}

		#endregion

		#region To do something when storing a point. Uses in subclasses

		/// <summary>
		/// Nothing extra is done here when a point is stored.
		/// </summary>
		public override void ToDoWhenStorePoint()
		{
			// Nothing to do
		}

		#endregion

		#region GPS stuff

		/// <summary>
		/// Runs on the thread pool. Sensor re-arming is blocked and the handler removed while the
		/// receiver is configured. Then the handler is added back once, whatever the GNSS brand,
		/// unless the form has closed meanwhile.
		/// </summary>
		private void SetSettingsGPS(object obj)
		{
			// Only the GNSS brand checked below is configured and awaited. For other brands
			// nothing is set up and no StopWait is called here.
			this.bDoNotLogOnAgain = true;

			this.mainMenuForm.serialPortSupervisor.NewSensorData -=
				this.serialPortSupervisor_NewSensorData;
			if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand ==
				GNSSBrand.ZalriVia_GNSS)
			{
				this.mainMenuForm.GnssController.SetSettingsGPS(true, true);

				// For the CPOS source the NTRIP status is polled once a second for up to 30 tries,
				// so about 30 seconds at most.
				if (this.mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource ==
					ZalriVia.Enums.CorrectionSignalSource.CPOS)
				{
					// Check the ntrip status
					for (var i = 0;
						 !ZalriVia.UsefulBoolMethods.NTRIPACCESSFINISHED(
							 this.mainMenuForm.GnssController.rover.NtripClientStatus) &&
						 i < 30;
						 i++)
					{
						Thread.Sleep(1000);
					}

					// Success is reported only if the NTRIP client is connected when polling
					// stops.
					this.StopWait(
						this.mainMenuForm.GnssController.rover.NtripClientStatus ==
						ZalriVia.GnssPositioning.NtripClientStatus.Connected,
						this.mainMenuForm.allTextStrings.Navigation_Setup + " " + this.mainMenuForm.allTextStrings.Navigation_OK);
				}
				else
				{
					this.StopWait(
						true,
						this.mainMenuForm.allTextStrings.Navigation_Setup + " " + this.mainMenuForm.allTextStrings.Navigation_OK);
				}
			}

			// Subscribes again only if the form still exists. Otherwise a closed form would keep
			// receiving sensor events.
			if (!this.IsDisposed && !this.Disposing)
			{
				this.bDoNotLogOnAgain = false;

				this.mainMenuForm.serialPortSupervisor.NewSensorData +=
					this.serialPortSupervisor_NewSensorData;
			}
		}

		#endregion

		#region repaint

		/// <summary>
		/// Paint is used only to start sensor updates once, on the first paint. paintCalled also
		/// unlocks UpdateImage, so no bitmap is pushed before the picture box has been shown.
		/// </summary>
		private void PictureBox_ZalriViaForm_Paint(object sender, PaintEventArgs e)
		{
			if (!this.paintCalled)
			{
				this.paintCalled = true;
				this.mainMenuForm.serialPortSupervisor.NewSensorData +=
					this.serialPortSupervisor_NewSensorData;
			}
		}

		#endregion

		#region Get press point

		/// <summary>
		/// Records where and when a press began. MouseUp and the worker measure the press length
		/// from this timer start.
		/// </summary>
		private void PictureBox_ZalriViaForm_MouseDown(object sender, MouseEventArgs e)
		{
			// Get the press down cords
			this.downLast = true;
			this.pMouseDownPoint.X = e.X;
			this.pMouseDownPoint.Y = e.Y;

			this._highPerformanceTimer.ResetStartTime();
		}

		#endregion

		#region OnNewSensorData

		/// <summary>
		/// Runs on each sensor event. It removes itself, so no further event starts processing
		/// until OnNewSensorData adds it back. It clears the main form's finished flag and queues
		/// the drawing on the thread pool. Separately from drawing, it checks whether the bucket
		/// has moved more than 5 units in XY since the last reference point.
		/// </summary>
		private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
		{
			if (mainMenuForm != null)
			{
				this.mainMenuForm.serialPortSupervisor.NewSensorData -=
					this.serialPortSupervisor_NewSensorData;
			}

			// The flag stays false until the queued worker finishes its run.
			mainMenuForm.bNewSensorData_ActionsFinished = false;
			ThreadPool.QueueUserWorkItem(this.OnNewSensorData);

			// Read on the event's thread while the queued worker may already be drawing.
			positionRightNow = drawImageClass.updateExcavator.GetRealBucketCoordinate();

			// Only store postions that is far enough away to not get to many stored points with a small sensor error
			if (ZalriVia.Business.Kinematics.dVector3.DistanceFromXY(positionRightNow, lastPointStored) >
				5)
			{
				// The reference point moves whether or not a point is actually stored. A paused
				// log therefore does not build up distance.
				lastPointStored = positionRightNow;
				if (this.startLoggingPressed)
				{
					this.OnCoordinateStored(false);
				}
			}
		}

		/// <summary>
		/// Worker body for one sensor reading. It does an occasional office check, then a redraw
		/// with the press hints and the accuracy watch, then re-subscribes. Until bDraw is set
		/// everything but the finished flag and re-subscription is skipped. An
		/// ObjectDisposedException ends the run silently without re-subscribing.
		/// </summary>
		private void OnNewSensorData(object obj)
		{
			try
			{
				if (this.bDraw)
				{
					#region Check for new message(s) and for new documentation

					// Check every 300 seconds for new file
					if ((this.checkIfNewFileAvailable.TimeElapsed() > 300) &&
						ZalriVia.UsefulBoolMethods.IsInternetConnectedAndZalriViaOfficeUsable(
							this.mainMenuForm.HasZalriViaOfficeServerConnectionFailed,
							this.mainMenuForm.UserHasSelectedNotToConnectToZalriViaOffice))
					{
						#region Check for messages

						// Messages are fetched only for a known office user. The result of opening
						// the connection updates the main form's failure flag, which the next
						// check passes to the connectivity test.
						if (this.mainMenuForm.ZalriViaOfficeUserOK)
						{
							var numOfMess =
								ZalriVia.DatabaseOperationsZalriViaCloud.MessageOperations.GetNumberOfNewMessagesForUsers(
									this.mainMenuForm.UserClass);
							using (SqlConnection sqlConnOfficeServerDb = new SqlConnection(ZalriVia.Data.RemoteStorage.RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
							{
								this.mainMenuForm.HasZalriViaOfficeServerConnectionFailed =
									!ZalriVia.UseFulIOMethods.OpenSQLOfficeConnectionSuccess(
										sqlConnOfficeServerDb);
								ZalriVia.SyncWithOfficeFromMachineControl.ShowNewMessages(
									this.mainMenuForm,
									this.mainMenuForm.UserClass,
									numOfMess,
									sqlConnOfficeServerDb);
							}
						}

						#endregion

						// Reset before the office sync, so the next check falls due 300 units
						// after this point.
						this.checkIfNewFileAvailable.ResetStartTime();

						var forceNotShowMessages = false;
						this.mainMenuForm.syncWithOffice
							.SyncWithZalriViaOfficeWhileInDiggingWindow(
								this.mainMenuForm.ProjectInformation,
								this,
								ref forceNotShowMessages);
					}

					#endregion

					// Drawing runs only when bFinishedDrawing is true. It is cleared below and set
					// again at the end of the run.
					if (this.bFinishedDrawing)
					{
						// While a press is held, the hint box tells what the release will do.
						// After limitZoom outside TwoD it shows zoom; otherwise, after limitMove,
						// it shows move. These are the same tests MouseUp uses.
						if (this.downLast && this._highPerformanceTimer.TimeElapsed() >
							this.limitZoom &&
							this.drawImageClass.typeOfViewEnumZalriViaGPSEnum !=
							DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TwoD)
						{
							// Zoom
							this.mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(
								this.timerGraphics,
								false);
							// The box is cleared, framed 5 pixels in from each edge and the text
							// centred, all in the off-screen bitmap before it is shown.
							this.mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(
								this.timerGraphics,
								new Rectangle(5, 5, this.timerBitmap.Width - 10,
											  this.timerBitmap.Height - 10),
								false);

							var leftStartPoint =
								DrawStringMethods.GetStringWidhtAdjustedToMiddle(
									this.timerGraphics,
									this.timerBitmap.Width,
									SizeAndLocationClass.AdjustToScreenSize(
										FontClass.Font_Regular_24f),
									this.mainMenuForm.allTextStrings.Digging_Zoom);
							var topStartPoint =
								DrawStringMethods.GetStringHeightAdjustedToMiddle(
									this.timerGraphics,
									this.timerBitmap.Height,
									SizeAndLocationClass.AdjustToScreenSize(
										FontClass.Font_Regular_24f),
									this.mainMenuForm.allTextStrings.Digging_Zoom);

							this.timerGraphics.DrawString(
								this.mainMenuForm.allTextStrings.Digging_Zoom,
								SizeAndLocationClass.AdjustToScreenSize(
									FontClass.Font_Regular_24f),
								new SolidBrush(this.mainMenuForm.graphicParameters
												   .TellWhatToDoLabelForeColor),
								leftStartPoint,
								topStartPoint);

							// Do and close once
							this.SetTimerPictureBox();
						}
						else if (this.downLast)
						{
							// No Zoom
							if (this.downLast && this._highPerformanceTimer.TimeElapsed() >
								this.limitMove)
							{
								this.mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(
									this.timerGraphics,
									false);
								this.mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(
									this.timerGraphics,
									new Rectangle(5, 5, this.timerBitmap.Width - 10,
												  this.timerBitmap.Height - 10),
									false);

								var leftStartPoint =
									DrawStringMethods.GetStringWidhtAdjustedToMiddle(
										this.timerGraphics,
										this.timerBitmap.Width,
										SizeAndLocationClass.AdjustToScreenSize(
											FontClass.Font_Regular_24f),
										this.mainMenuForm.allTextStrings.Digging_MoveMachine);
								var topStartPoint =
									DrawStringMethods.GetStringHeightAdjustedToMiddle(
										this.timerGraphics,
										this.timerBitmap.Height,
										SizeAndLocationClass.AdjustToScreenSize(
											FontClass.Font_Regular_24f),
										this.mainMenuForm.allTextStrings.Digging_MoveMachine);

								this.timerGraphics.DrawString(
									this.mainMenuForm.allTextStrings.Digging_MoveMachine,
									SizeAndLocationClass.AdjustToScreenSize(
										FontClass.Font_Regular_24f),
									new SolidBrush(this.mainMenuForm.graphicParameters
													   .TellWhatToDoLabelForeColor),
									leftStartPoint,
									topStartPoint);

								// Do and close once
								this.SetTimerPictureBox();
							}
						}

						this.bFinishedDrawing = false;

						// Draw ground
						this.DrawToScreen();

						#region To see if the Ntrip button should be a enable

						// Accuracy watch, run once per draw. With the limit of 70, 71 consecutive
						// insufficient cycles bring the counter to 71 and the 72nd cycle acts. The
						// counter is then pinned at 71, so each further insufficient cycle acts
						// again. The reconnect button appears only on the CPOS source of this GNSS
						// brand, if it was not pressed and the NTRIP client is not connected.
						if (this.mainMenuForm.gpsInformation.InsufficientAccuracy &&
							this.insufficientAccuracyCounter > insufficientAccuracyLimit)
						{
							// Prevent from reaching the max
							this.insufficientAccuracyCounter = insufficientAccuracyLimit + 1;

							this.ToDoWhenInsufficientAccuracy();
							if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand ==
								GNSSBrand.ZalriVia_GNSS &&
								this.mainMenuForm.gpsInformation.positionSystemStruct
									.CorrectionSignalSource ==
								ZalriVia.Enums.CorrectionSignalSource.CPOS &&
								!this.ReconnectGPSNtripButtonPushed &&
								this.mainMenuForm.GnssController.ntripClientStatus !=
								ZalriVia.GnssPositioning.NtripClientStatus.Connected)
							{
								this.SetReconnectButtonVisible();
							}
						}
						else if (this.mainMenuForm.gpsInformation.InsufficientAccuracy)
						{
							// Insufficient but not enough to display
							this.insufficientAccuracyCounter++;
						}
						else
						{
							// Reset to zero
							this.insufficientAccuracyCounter = 0;
							// Clearing previousInsufficient lets the next poor-accuracy episode
							// switch to GPS status again.
							this.previousInsufficient = false;
						}

						#endregion
					}
				}

				// Marks the sensor work as done before deciding whether to re-subscribe.
				this.mainMenuForm.bNewSensorData_ActionsFinished = true;

				// No re-arming while closing or during GPS setup (bDoNotLogOnAgain), or while
				// picking a line or point, or creating a line. Those modes subscribe again
				// themselves when they end.
				if (!this.bDoNotLogOnAgain && !this.bSelectLine && !this.bSelectPoint &&
					!this.bCreateLine)
				{
					// Thread.Sleep(0) yields the rest of the time slice before subscribing again.
					Thread.Sleep(0);
					this.mainMenuForm.serialPortSupervisor.NewSensorData +=
						this.serialPortSupervisor_NewSensorData;
				}

				// Reached only if nothing above threw.
				this.bFinishedDrawing = true;
			}
			catch (ObjectDisposedException)
			{
				// Nothing to do hgere
			}
		}

		#endregion

		#region EndSetSettingsGPS

		/// <summary>
		/// Called from the worker, so the button change is marshalled to the UI thread. Invoke
		/// waits until it has run.
		/// </summary>
		private void SetReconnectButtonVisible()
		{
			this.Invoke(
				new ThreadStart(
					() =>
					{
						this.ReconnectGPSNtripButton.Visible = true;
						this.ReconnectGPSNtripButton.BringToFront();
					}));
		}

		/// <summary>
		/// Shows and repaints the hint box on the UI thread. The worker has already drawn into its
		/// bitmap.
		/// </summary>
		private void SetTimerPictureBox()
		{
			this.Invoke(
				new ThreadStart(
					() =>
					{
						this.timerPictureBox.Visible = true;
						this.timerPictureBox.BringToFront();
						this.timerPictureBox.Refresh();
					}));
		}

		#endregion

		#region Insufficent accuracy

		/// <summary>
		/// Acts once per insufficient-accuracy episode. If the GPS status view is off, it is
		/// switched on and the status button is marked pressed. If the view is already on, the
		/// status button is only made visible and enabled again.
		/// </summary>
		private void ToDoWhenInsufficientAccuracy()
		{
			if (!this.previousInsufficient)
			{
				// New insufficent. Reset this button pressed
				this.previousInsufficient = true;

				if (!this.gpsStatusMode)
				{
					// Not in the status but should be
					this.toDoWhenStatusButtonPressed();
					this.GPSStatusButton.bButtonPressed = true;
				}
				else
				{
					// Already in the status. Make the GPSSTatusButton visible just because it should be
					if (!this.GPSStatusButton.Visible)
					{
						this.Invoke(
							new ThreadStart(
								() =>
								{
									this.GPSStatusButton.Visible = true;
									this.GPSStatusButton.Enabled = true;
								}));
					}
				}
			}
		}

		#endregion

		#region DrawToScreen methods

		/// <summary>
		/// Pushes the drawing class's current screen bitmap to the picture box. It can be called
		/// from the UI thread and from workers. ArgumentException and InvalidOperationException are
		/// dropped, so a failed frame is skipped and the next call tries again.
		/// </summary>
		public override void DrawToScreen()
		{
			try
			{
				this.UpdateImage(this.drawImageClass.ReturnScreenBitmap());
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
		/// Does nothing until the first Paint. The bitmap is set on the UI thread through Invoke,
		/// and an ObjectDisposedException from a closing form is dropped.
		/// </summary>
		private void UpdateImage(System.Drawing.Bitmap bitmap)
		{
			if (this.paintCalled)
			{
				try
				{
					this.Invoke(
						new ThreadStart(
							() =>
							{
								this.PictureBox_ZalriViaForm.Image = bitmap;
								this.PictureBox_ZalriViaForm.Refresh();
							}));
				}
				catch (ObjectDisposedException e)
				{
					e.ToString();
				}
			}
		}

		#endregion

		#region Mehtod ButtonSettings

		/// <summary>
		/// Creates every button, places it in the right-bottom or left-bottom grid through the
		/// shared button methods and attaches its Pressed handler. Visibility set here is only the
		/// starting state, since AddControlsAndCreateObjects then calls MenuButton_CloseButtons,
		/// which resets most of it.
		/// </summary>
		private void ButtonSettings()
		{
			// Special case. Reconnect button
			this.ReconnectGPSNtripButton =
				this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
					this,
					this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(
						this,
						4,
						3),
					ZalriVia.Presentation.Components.ImageFileRetriever.modem_earth(),
					AllTextStrings_NotNeedingTranslation.GPS_Ntrip);
			// The reconnect button starts hidden. The worker shows it when accuracy stays poor on
			// the CPOS source.
			this.ReconnectGPSNtripButton.Visible = false;
			this.ReconnectGPSNtripButton.Pressed += this.ReconnectGPSNtripButton_Pressed;

			// Temporary buttons
			this.UpButton =
				this.mainMenuForm.gmc.buttonMet.MoveGPSDemoButton(this, "˄");
			this.DownButton =
				this.mainMenuForm.gmc.buttonMet.MoveGPSDemoButton(this, "˅");
			this.LeftButton =
				this.mainMenuForm.gmc.buttonMet.MoveGPSDemoButton(this, "<");
			this.RightButton =
				this.mainMenuForm.gmc.buttonMet.MoveGPSDemoButton(this, ">");

			this.UpButton.Pressed += this.UpButton_Pressed;
			this.DownButton.Pressed += this.DownButton_Pressed;
			this.LeftButton.Pressed += this.LeftButton_Pressed;
			this.RightButton.Pressed += this.RightButton_Pressed;

			// The demo arrows form a cross. Up is centred on the screen width, Down sits two
			// button heights below it, and Left and Right sit one height below it, one width to
			// each side. For example, an 800 pixel screen with 64 pixel buttons puts Up at x 368,
			// Left at 304, Right at 432 and Down 128 below Up.
			this.UpButton.rectImage =
				new Rectangle(
					// Make button centered
					(MathLibrary.GetHalf(this.mainMenuForm.ComputerScreenResolution.Width) -
					 MathLibrary.GetHalf(this.UpButton.Width)),
					this.UpButton.Location.Y, this.UpButton.rectImage.Width,
					this.UpButton.rectImage.Height);
			this.UpButton.Location =
				new Point(
					// Make button centered
					MathLibrary.GetHalf(this.mainMenuForm.ComputerScreenResolution.Width) -
					MathLibrary.GetHalf(this.UpButton.Width), this.UpButton.Location.Y);

			this.DownButton.rectImage =
				new Rectangle(
					this.UpButton.Location.X,
					this.UpButton.Location.Y + 2 * this.UpButton.Height,
					this.UpButton.rectImage.Width,
					this.UpButton.rectImage.Height);
			this.DownButton.Location =
				new Point(this.DownButton.rectImage.X, this.DownButton.rectImage.Y);

			this.LeftButton.rectImage =
				new Rectangle(
					this.UpButton.Location.X - this.UpButton.Width,
					this.UpButton.Location.Y + this.UpButton.Height,
					this.LeftButton.rectImage.Width,
					this.LeftButton.rectImage.Height);
			this.LeftButton.Location =
				new Point(
					this.UpButton.Location.X - this.UpButton.Width,
					this.UpButton.Location.Y + this.UpButton.Height);

			this.RightButton.rectImage =
				new Rectangle(
					this.UpButton.Location.X + this.UpButton.Width,
					this.UpButton.Location.Y + this.UpButton.Height,
					this.LeftButton.rectImage.Width,
					this.LeftButton.rectImage.Height);
			this.RightButton.Location =
				new Point(
					this.UpButton.Location.X + this.UpButton.Width,
					this.UpButton.Location.Y + this.UpButton.Height);

			this.MenuOpenPicture = ZalriVia.Presentation.Components.ImageFileRetriever.MenuOpenArrow();
			this.MenuClosePicture = ZalriVia.Presentation.Components.ImageFileRetriever.MenuCloseArrow();

			this.MenuButton = this.mainMenuForm.gmc.buttonMet
				.GetMenuPictureBoxButtonWithTextAndImage(
					this,
					this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(
						this,
						1,
						1),
					this.MenuOpenPicture,
					this.mainMenuForm.allTextStrings.Digging_Menu);
			this.MenuButton.Pressed += this.MenuButton_Pressed;

			this.MeasureButton =
				this.mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this,
					this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2),
					ZalriVia.Presentation.Components.ImageFileRetriever.MeasuringTape(),
					this.mainMenuForm.allTextStrings.Digging_Measure);
			this.MeasureButton.Pressed += this.MeasureButton_Pressed;

			// In the string-line LandXML mode this button opens the line chooser and is labelled
			// as choosing a line. In other modes it is the background-map button.
			if (this.digModeZalriViaGPS == DiggingModes_ZalriViaGPS.Land_XML_StringLines)
			{
				this.SelectLineButton =
					this.mainMenuForm.gmc.buttonMet
						.GetMenuPictureBoxButtonWithTextAndImage(
							this,
							this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(
								this,
								1,
								4),
							ZalriVia.Presentation.Components.ImageFileRetriever.cube_molecule_view(),
							this.mainMenuForm.allTextStrings.Project_ChooseLine);
			}
			else
			{
				this.SelectLineButton =
					this.mainMenuForm.gmc.buttonMet
						.GetMenuPictureBoxButtonWithTextAndImage(
							this,
							this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(
								this,
								1,
								4),
							ZalriVia.Presentation.Components.ImageFileRetriever.cube_molecule_view(),
							this.mainMenuForm.allTextStrings.BackGroundMap_BackGroundMap);
			}

			this.SelectLineButton.Pressed += this.SelectLineButton_Pressed;

			this.ListButton =
				this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
					this,
					this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4),
					ZalriVia.Presentation.Components.ImageFileRetriever.preferences(),
					string.Empty);
			this.ListButton.Pressed += this.ListButton_Pressed;
			// The list button starts hidden, and so does the deselect button below. The picking
			// modes show them.
			this.ListButton.Visible = false;

			this.MoveLineButton =
				this.mainMenuForm.gmc.buttonMet.GetRegularMoveLineButton(this.mainMenuForm, this);
			this.MoveLineButton.Pressed += this.MoveLineButton_Pressed;

			this.SelectPointButton =
				this.mainMenuForm.gmc.buttonMet
					.GetMenuPictureBoxButtonWithTextAndImage(
						this,
						this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(
							this,
							2,
							5),
						ZalriVia.Presentation.Components.ImageFileRetriever.atom(),
						this.mainMenuForm.allTextStrings.Project_ChoosePoint);
			this.SelectPointButton.Pressed += this.SelectPointButton_Pressed;

			this.CreateLineButton =
				this.mainMenuForm.gmc.buttonMet
					.GetMenuPictureBoxButtonWithTextAndImage(
						this,
						this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(
							this,
							2,
							4),
						ZalriVia.Presentation.Components.ImageFileRetriever.cube_molecule_add(),
						this.mainMenuForm.allTextStrings.BackGroundMap_NewBackGroundMap);
			this.CreateLineButton.Pressed += this.CreateLineButton_Pressed;

			// Point picking and line creation are hidden when there is no background map or no map
			// holds a point, unless the mode itself supplies lines and points.
			if ((this.mainMenuForm.zalriViaBackGroundMapStruct.Length < 1) ||
				!ZalriVia.UsefulBoolMethods.BackGroundMapContainsPoint(
					this.mainMenuForm.zalriViaBackGroundMapStruct))
			{
				if ((this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.LandXML_LineAndPoints) &&
					(this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.TypedInLineAndPoints))
				{
					this.SelectPointButton.Visible = false;
					this.CreateLineButton.Visible = false;
				}
			}

			// Line selection is hidden without background maps, except in the string-line mode,
			// where lines come from the chooser form.
			if (this.mainMenuForm.zalriViaBackGroundMapStruct.Length < 1 &&
				this.digModeZalriViaGPS !=
				DiggingModes_ZalriViaGPS.Land_XML_StringLines)
			{
				this.SelectLineButton.Visible = false;
			}

			this.MoveLineButton.Visible = false;

			this.MainMenuButton =
				this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			this.MainMenuButton.Pressed += this.MainMenuButton_Pressed;

			this.WayPointButton =
				this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
					this,
					this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4),
					ZalriVia.Presentation.Components.ImageFileRetriever.compass(),
					this.mainMenuForm.allTextStrings.GPS_WayPoint);
			this.WayPointButton.Pressed += this.WayPointButton_Pressed;

			this.AlignMapButton =
				this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
					this,
					this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 4),
					ZalriVia.Presentation.Components.ImageFileRetriever.signpost(),
					this.mainMenuForm.allTextStrings.GPS_Align);
			this.AlignMapButton.Pressed += this.AlignMapButton_Pressed;

			this.DeselectLineButton =
				this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
					this,
					this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 5, 1),
					this.mainMenuForm.gmc.graphBitmapMet.GetPictureWithCross(
						ZalriVia.Presentation.Components.ImageFileRetriever.check_128x128()),
					string.Empty);
			this.DeselectLineButton.Pressed += this.DeselectLineButton_Pressed;
			this.DeselectLineButton.Visible = false;

			this.ShortCutProjectsButton =
				this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
					this,
					this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 3),
					ZalriVia.Presentation.Components.ImageFileRetriever.scroll(),
					this.mainMenuForm.allTextStrings.Project_ProjectFiles);
			this.ShortCutProjectsButton.Pressed += this.ShortCutProjectsButton_Pressed;

			this.ShortCutCorrectionSourceButton =
				this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
					this,
					this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 2),
					ZalriVia.Presentation.Components.ImageFileRetriever.GPS_128x128(),
					this.mainMenuForm.allTextStrings.Navigation_Setup);
			this.ShortCutCorrectionSourceButton.Pressed +=
				this.ShortCutCorrectionSourceButton_Pressed;
			// The correction-source shortcut applies only to ZalriVia GNSS.
			if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand !=
				GNSSBrand.ZalriVia_GNSS)
			{
				this.ShortCutCorrectionSourceButton.Visible = false;
			}

			this.QuickBucketButton =
				this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
					this,
					this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 3),
					ZalriVia.UsefulBitmapMethods.GetBitmaipInSize(ZalriVia.UsefulBitmapMethods.GetBucketSeenFromAbove(this.mainMenuForm), new Size(128, 128)),
					ZalriVia.UsefulStringMethods.GetBucketText(this.mainMenuForm));
			this.QuickBucketButton.Pressed += this.QuickBucketButton_Pressed;

			this.ViewButton =
				this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
					this,
					this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3),
					ZalriVia.Presentation.Components.ImageFileRetriever.view_next(),
					this.mainMenuForm.allTextStrings.Project_ThreeD);
			this.ViewButton.Pressed += this.ViewButton_Pressed;

			this.PreferencesButton =
				this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
					this,
					this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1),
					ZalriVia.Presentation.Components.ImageFileRetriever.preferences(),
					this.mainMenuForm.allTextStrings.Navigation_Settings);
			this.PreferencesButton.Pressed += this.PreferenceButton_Pressed;

			this.LogSystemButton = this.mainMenuForm.gmc.buttonMet
				.GetLogSystemButton(this.mainMenuForm, this, true);
			this.LogSystemButton.Pressed += this.LogSystemButton_Pressed;

			this.VerifyButton =
				this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
					this,
					this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 2),
					ZalriVia.Presentation.Components.ImageFileRetriever.Verify_128x128(),
					this.mainMenuForm.allTextStrings.Digging_TroubleShoot);
			this.VerifyButton.Pressed += this.VerifyButton_Pressed;

			this.ProjectInfoButton =
				this.mainMenuForm.gmc.buttonMet
					.GetMenuPictureBoxButtonWithTextAndImage(
						this,
						this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 5,
							1),
						ZalriVia.Presentation.Components.ImageFileRetriever.control_panel(),
						this.mainMenuForm.allTextStrings.Sensor_Status);
			this.ProjectInfoButton.Pressed += this.ProjectInfoButton_Pressed;

			this.GPSStatusButton =
				this.mainMenuForm.gmc.buttonMet
					.GetMenuPictureBoxButtonWithTextAndImage(
						this,
						this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1,
							5),
						ZalriVia.Presentation.Components.ImageFileRetriever.GPS_128x128(),
						this.mainMenuForm.allTextStrings.GPS_GPS);
			this.GPSStatusButton.Pressed += this.GPSStatusButton_Pressed;

			this.QuickRefPointBucketButton =
				this.mainMenuForm.gmc.buttonMet
					.GetMenuPictureBoxButtonWithTextAndImage(
						this,
						this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1,
							5),
						this.mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlaceWBorder(
							ZalriVia.UsefulBitmapMethods.GetRegularBucketWidth(this.mainMenuForm),
							new Rectangle(0, 0, 128, 128), 5),
						this.mainMenuForm.allTextStrings.Digging_PartOfPucketTipWindow);
			this.QuickRefPointBucketButton.Pressed += this.QuickRefPointBucketButton_Pressed;

			this.DiggingSettingsButton =
				this.mainMenuForm.gmc.buttonMet
					.GetPictureBoxButtonWithTextAndImage(
						this,
						this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3,
							1),
						ZalriVia.Presentation.Components.ImageFileRetriever.worker_128x128(),
						this.mainMenuForm.allTextStrings.Digging_ChooseWork);
			this.DiggingSettingsButton.Pressed += this.DiggingSettingsButton_Pressed;

			this.AutomaticStorageButton =
				this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
					this,
					this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 1),
					ZalriVia.Presentation.Components.ImageFileRetriever.media_play(),
					this.mainMenuForm.allTextStrings.Digging_StorePoint);
			this.AutomaticStorageButton.Pressed += this.AutomaticStorageButton_Pressed;

			this.ReferenceLengthButton =
				this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
					this,
					this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 5),
					ZalriVia.Presentation.Components.ImageFileRetriever.RefLengthButton_128x128(),
					this.mainMenuForm.allTextStrings.Digging_ReferenceLength);
			this.ReferenceLengthButton.Pressed += this.ReferenceLengthButton_Pressed;

			this.OKButton =
				this.mainMenuForm.gmc.buttonMet.GetOKButton(
					this.mainMenuForm,
					this,
					this.mainMenuForm.allTextStrings.Navigation_OK);
			this.OKButton.Pressed += this.OKButton_Pressed;
		}

		#endregion Method ButtonSettings

		#region Buttonpress

		/// <summary>
		/// Like the other buttons that open another form, this shows and activates the new form and
		/// then disposes this one.
		/// </summary>
		private void LogSystemButton_Pressed(object sender, EventArgs e)
		{
			var log = new LogNameForm(
				this.mainMenuForm,
				LogNameForm.WhatToLog.SystemState)
				{Visible = true};

			log.Activate();

			this.DisposeAndClose();
		}

		/// <summary>
		/// Clears the selected background-map line and records the now-current map. This happens
		/// only in select-line mode and only for modes without points and lines. Every select-line
		/// press redraws.
		/// </summary>
		private void DeselectLineButton_Pressed(object sender, EventArgs e)
		{
			if (this.bSelectLine)
			{
				if ((this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.LandXML_LineAndPoints) &&
					(this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.TypedInLineAndPoints))
				{
					this.drawImageClass.DeSelectLine();
					this.drawImageClass.SetCurrentBackGroundMap();
				}

				this.drawImageClass.gpsGetInfo.ReDrawGround();
				this.DrawToScreen();
			}
		}

		/// <summary>
		/// Gets points sorted by distance from the bucket's GPS position. It then opens the list
		/// form with the callback that matches the current mode: finish a point pick, pick the
		/// first line point, or finish the new line. Outside these modes the point-pick callback is
		/// the default.
		/// </summary>
		private void ListButton_Pressed(object sender, EventArgs e)
		{
			float[] fDiffs;
			int[][] iIndexes;
			string[] sNames;
			this.drawImageClass.gpsGetInfo.GetListSortedOnNearestPoint(
				this.drawImageClass.updateExcavator.BucketPositionGPS,
				out fDiffs,
				out iIndexes,
				out sNames);

			var type = ShowPointListForm.MethodToCall.SelectNearestPointFinish;

			if (this.bSelectPoint)
			{
				type = ShowPointListForm.MethodToCall.SelectNearestPointFinish;
			}
			else if (this.bCreateLine && !this.bFirstPointSelectedCreateLine)
			{
				type = ShowPointListForm.MethodToCall.ToDoWhenSelectFirstPointCreateLine;
			}
			else if (this.bCreateLine && this.bFirstPointSelectedCreateLine)
			{
				type =
					ShowPointListForm.MethodToCall.SelectNearestPointCreateLineFinish;
			}

			var pTempForm = new ShowPointListForm(
				this, iIndexes, type, this.drawImageClass, sNames) {Visible = true};

			pTempForm.Activate();
		}

		/// <summary>
		/// Toggles the offset calculator, which is created once and then reused. When shown, it
		/// starts with the current measure line's moved distance to 3 decimals, and the select-line
		/// button is hidden. Hiding it detaches TextChanged, so further edits no longer move the
		/// line.
		/// </summary>
		private void MoveLineButton_Pressed(object sender, EventArgs e)
		{
			if (this.bCalulatorShown)
			{
				this.calulator.SetInVisible();
				this.bCalulatorShown = false;
				this.SelectLineButton.Visible = true;

				this.calulator.TextChanged -= this.calulator_TextChanged;
			}
			else
			{
				this.SelectLineButton.Visible = false;

				if (this.calulator == null)
				{
					this.calulator =
						this.mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
				}
				else
				{
					this.calulator.SetVisible();
				}

				this.calulator.Text = ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
					this.mainMenuForm
						.zalriViaBackGroundMapStruct[this.drawImageClass.gpsGetInfo.imapLineToMeasureAgainst]
						.fDistanceMoved.ToString(), 3);
				this.calulator.TextChanged += this.calulator_TextChanged;

				this.bCalulatorShown = true;
			}
		}

		/// <summary>
		/// Moves the current line by the typed distance on every text change. Text that does not
		/// parse as a double gives 0, so the line is moved by 0. Input is disabled while redrawing.
		/// </summary>
		private void calulator_TextChanged(object sender, EventArgs e)
		{
			this.Enabled = false;

			var dist = 0d;
			try
			{
				dist = System.Convert.ToDouble(this.calulator.Text);
			}
			catch
			{
				// ignored
			}

			this.drawImageClass.gpsGetInfo.MoveCurrentLine(dist);
			this.drawImageClass.gpsGetInfo.ReDrawGround();
			this.DrawToScreen();

			this.Enabled = true;
		}

		/// <summary>
		/// Same demo offsets as the Click handlers. Here Up also exists and adds one to X.
		/// </summary>
		private void RightButton_Pressed(object sender, EventArgs e)
		{
			this.mainMenuForm.gpsInformation.demoMoveGps.Y =
				this.mainMenuForm.gpsInformation.demoMoveGps.Y + 1;
		}

		private void LeftButton_Pressed(object sender, EventArgs e)
		{
			this.mainMenuForm.gpsInformation.demoMoveGps.Y =
				this.mainMenuForm.gpsInformation.demoMoveGps.Y - 1;
		}

		private void DownButton_Pressed(object sender, EventArgs e)
		{
			this.mainMenuForm.gpsInformation.demoMoveGps.X =
				this.mainMenuForm.gpsInformation.demoMoveGps.X - 1;
		}

		private void UpButton_Pressed(object sender, EventArgs e)
		{
			this.mainMenuForm.gpsInformation.demoMoveGps.X =
				this.mainMenuForm.gpsInformation.demoMoveGps.X + 1;
		}

		private void QuickBucketButton_Pressed(object sender, EventArgs e)
		{
			var tempForm =
				new QuickChangeBucketForm(this.mainMenuForm) {Visible = true};

			tempForm.Activate();

			this.DisposeAndClose();
		}

		private void VerifyButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;

			var verify = new VerifyGPSForm(this.mainMenuForm, false) {Visible = true};

			verify.Activate();

			this.DisposeAndClose();
		}

		private void ReferenceLengthButton_Pressed(object sender, EventArgs e)
		{
			this.drawImageClass.updateExcavator.SetLengthReferencePoint();
		}

		/// <summary>
		/// Ends the waypoint. The normal closed menu returns and the drawing class stops waypoint
		/// display.
		/// </summary>
		private void OKButton_Pressed(object sender, EventArgs e)
		{
			// Dispose waypoint and close the buttons. Leave the menubutton because it will always be staying
			this.MenuButton_CloseButtons(true);

			this.drawImageClass.isWaypointActive = false;
		}

		/// <summary>
		/// The menu state is read from DiggingSettingsButton: hidden means closed, so the press
		/// opens the menu.
		/// </summary>
		private void MenuButton_Pressed(object sender, EventArgs e)
		{
			if (!this.DiggingSettingsButton.Visible)
			{
				this.MenuButton_OpenButtons();
			}
			else
			{
				this.MenuButton_CloseButtons(true);
			}
		}

		private void GPSStatusButton_Pressed(object sender, EventArgs e)
		{
			this.toDoWhenStatusButtonPressed();
		}

		private void toDoWhenStatusButtonPressed()
		{
			// Chech if we press the button for GPSSstatus or if it's activated automatically
			if (this.gpsStatusMode)
			{
				this.Invoke(
					new ThreadStart(
						() =>
						{
							// Open Menu
							this.MenuButton_CloseButtons(true);

							// Remove GPS status stuff
							this.gpsStatusMode = false;
							this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = this.previousTypeOfView;
						}));
			}
			else
			{
				this.ToDoIfSetToGPSStatusMode();
			}
		}

		/// <summary>
		/// Saves the current view type before replacing it with GPS status. The view type changes
		/// on the calling thread, and the button changes through Invoke. gpsStatusMode becomes true
		/// only inside the Invoke.
		/// </summary>
		private void ToDoIfSetToGPSStatusMode()
		{
			// Set the current type to backward
			this.previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;

			// Set to GPSStatus
			this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.GPSStatus;

			// Close Menu
			this.Invoke(
				new ThreadStart(
					() =>
					{
						this.MenuButton_CloseButtons(false);
						this.GPSStatusButton.Visible = true;
						this.MenuButton.Visible = false;
						this.gpsStatusMode = true;
					}));
		}

		/// <summary>
		/// Toggles the project status view the same way. Entering saves the view type, closes the
		/// menu and leaves only this button; leaving restores both.
		/// </summary>
		private void ProjectInfoButton_Pressed(object sender, EventArgs e)
		{
			if (this.projectInfoMode)
			{
				// Open Menu
				this.MenuButton_CloseButtons(true);

				// Remove project info stuff
				this.projectInfoMode = false;
				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = this.previousTypeOfView;
			}
			else
			{
				// Set the current type to backward
				this.previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;

				// Set to ProjectStatus
				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ProjectStatus;

				// Close Menu
				this.MenuButton_CloseButtons(false);
				this.ProjectInfoButton.Visible = true;
				this.MenuButton.Visible = false;
				this.projectInfoMode = true;
			}
		}

		/// <summary>
		/// Toggles quick bucket-tip mode, in which taps pick the bucket tip. Entering forces TwoD
		/// and the big bucket view and saves both settings. Leaving restores them and requests a
		/// bucket view rebuild only if the size actually changed.
		/// </summary>
		private void QuickRefPointBucketButton_Pressed(object sender, EventArgs e)
		{
			if (this.bQuickRefBucket)
			{
				// Open Menu
				this.MenuButton_CloseButtons(true);

				// Remove project info stuff
				this.bQuickRefBucket = false;

				if (this.drawImageClass.bBigBucketView != this.bPrevoisBigBucket)
				{
					this.drawImageClass.bBigBucketView = this.bPrevoisBigBucket;
					this.drawImageClass.bRecalcBucketView = true;
				}

				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = this.previousTypeOfView;
			}
			else
			{
				// Set the current type to backwards
				this.previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;

				// Set to Smal Map. Required
				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TwoD;

				// Set to big buckets
				this.bPrevoisBigBucket = this.drawImageClass.bBigBucketView;
				// The size and the rebuild flag change only when the view was small, so no rebuild
				// is requested when it was already big.
				if (!this.drawImageClass.bBigBucketView)
				{
					this.drawImageClass.bBigBucketView = true;
					this.drawImageClass.bRecalcBucketView = true;
					this.drawImageClass.bBigBucketView = true;
				}

				// Close Menu
				this.MenuButton_CloseButtons(false);
				this.QuickRefPointBucketButton.Visible = true;
				this.MenuButton.Visible = false;
				this.bQuickRefBucket = true;
			}
		}

		private void PreferenceButton_Pressed(object sender, EventArgs e)
		{
			var pref = new PreferenceForm(this.mainMenuForm) {Visible = true};

			pref.Activate();
			this.DisposeAndClose();
		}

		private void WayPointButton_Pressed(object sender, EventArgs e)
		{
			var waypoint = new ChooseHowToSetWayPointForm(this.mainMenuForm) {Visible = true};

			waypoint.Activate();
			this.DisposeAndClose();
		}

		private void ShortCutProjectsButton_Pressed(object sender, EventArgs e)
		{
			var project =
				new ProjectsForm(
					this.mainMenuForm,
					ZalriViaProjectsValues.ToReturnTo.DiggingForm)
				{Visible = true};

			project.Activate();
			this.DisposeAndClose();
		}

		private void ShortCutCorrectionSourceButton_Pressed(object sender, EventArgs e)
		{
			var nav = new NavigationSetupForm(
				this.mainMenuForm,
				false,
				false,
				true) {Visible = true};

			nav.Activate();
			this.DisposeAndClose();
		}

		/// <summary>
		/// Rotates the map to follow the machine's compass angle. Top view sets its rotation and 3D
		/// sets its look-at direction; other view types are left unchanged.
		/// </summary>
		private void AlignMapButton_Pressed(object sender, EventArgs e)
		{
			// Straighten Up
			var angleToUse =
				this.drawImageClass.updateExcavator.AS.fCompassAngle;

			switch (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum)
			{
				case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView:
					this.drawImageClass.gpsGetInfo.camClass.fTopViewRotation = (float)angleToUse;
					this.drawImageClass.SetCameraVectorsTopView();
					this.drawImageClass.gpsGetInfo.ReDrawGround();
					this.DrawToScreen();
					break;
				case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD:
					this.drawImageClass.gpsGetInfo.camClass.SetLookAtVector3D(
						(float)angleToUse);
					this.drawImageClass.SetCameraVectorsThreeD();
					this.drawImageClass.gpsGetInfo.ReDrawGround();
					this.DrawToScreen();

					break;
			}
		}

		private void ViewButton_Pressed(object sender, EventArgs e)
		{
			this.ToDoWhenChangingView();
		}

		/// <summary>
		/// Cycles TwoD to ThreeD to TopView and back to TwoD, and writes the name of the next view
		/// in the cycle on the view button. Camera vectors are reset on entering ThreeD and
		/// TopView. Any other view type changes nothing. A plain tap on the map also runs this.
		/// </summary>
		private void ToDoWhenChangingView()
		{
			// Which map view
			switch (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum)
			{
				case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TwoD:
					this.ViewButton.ChangeText(
						this.mainMenuForm.allTextStrings.Digging_ShowTopView);
					this.drawImageClass.typeOfViewEnumZalriViaGPSEnum =
						DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD;

					this.drawImageClass.ResetCameraVectors(false);
					break;
				case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD:
					this.ViewButton.ChangeText("2D");
					this.drawImageClass.typeOfViewEnumZalriViaGPSEnum =
						DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView;

					this.drawImageClass.ResetCameraVectors(false);
					break;
				case DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView:
					this.ViewButton.ChangeText("3D");
					this.drawImageClass.typeOfViewEnumZalriViaGPSEnum =
						DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TwoD;
					break;
			}
		}

		/// <summary>
		/// Opens the project settings form, set to return to the digging window on back.
		/// </summary>
		private void DiggingSettingsButton_Pressed(object sender, EventArgs e)
		{
			var digSetForm =
				new EnterProjectForm(
					this.mainMenuForm,
					ToGoToWhenBackPushed.DiggingWindow,
					this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject,
					ZalriViaProjectsValues.ToReturnTo.EnterProject)
				{Visible = true};

			digSetForm.Activate();
			this.DisposeAndClose();
		}

		/// <summary>
		/// Toggles measure mode in the drawing class. While measuring, the menu is closed and only
		/// this button stays visible.
		/// </summary>
		private void MeasureButton_Pressed(object sender, EventArgs e)
		{
			if (this.bMeasureMode)
			{
				// Open Menu
				this.MenuButton_CloseButtons(true);

				// Remove project info stuff
				this.drawImageClass.SetModeToNormalDigging();
				this.bMeasureMode = false;
			}
			else
			{
				// Close Menu
				this.MenuButton_CloseButtons(false);
				this.MeasureButton.Visible = true;
				this.MenuButton.Visible = false;
				this.drawImageClass.SetModeToMeasure();
				this.bMeasureMode = true;
			}
		}

		// To select a Line
		private void SelectLineButton_Pressed(object sender, EventArgs e)
		{
			// In the string-line LandXML mode the button opens the line chooser and closes this
			// form at once. Otherwise it toggles select-line mode. Entering saves and hides the
			// overlays, stops sensor updates so taps act on a still map, and switches to top view.
			// Leaving restores the overlays and the view, closes the menu again and subscribes to
			// sensor updates.
			this.Enabled = false;

			// For land xml
			if (this.digModeZalriViaGPS ==
				DiggingModes_ZalriViaGPS.Land_XML_StringLines)
			{
				var selLineW =
					new ChooseLineStringLineForm(
						this.mainMenuForm,
						this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject)
					{Visible = true};

				selLineW.Activate();
				this.DisposeAndClose();
				return;
			}
			else
			{
				// Select a line sent in some other way

				if (this.bSelectLine)
				{
					// Ignores the release that follows this press on the picture box.
					this.deselectJustPressedIgonore = true;

					// Set to normal view
					this.SetShowToOriginalSettings();
					this.bSelectLine = false;

					this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = this.previousTypeOfView;

					// Open Menu
					this.MenuButton_CloseButtons(true);
					// OnNewSensorData does not re-subscribe while a picking mode is on, so leaving
					// the mode must subscribe again here.
					this.mainMenuForm.serialPortSupervisor.NewSensorData +=
						this.serialPortSupervisor_NewSensorData;

					// Not needed for test purpose. hides a button
					this.DeselectLineButton.Visible = false;
				}
				else
				{
					// Cancel other functions
					this.SetShowToFalse();

					this.bSelectLine = true;

					// Stopp DGPS/FGPS readings for fast pointing
					this.mainMenuForm.serialPortSupervisor.NewSensorData -=
						this.serialPortSupervisor_NewSensorData;

					this.previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;

					// The mouse decides the top view values so we set it to top view
					this.drawImageClass.typeOfViewEnumZalriViaGPSEnum =
						DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView;

					// Close menu
					this.MenuButton_CloseButtons(false);

					// Set lines visible
					this.SelectLineButton.Visible = true;

					// Only for textbite and demo
					if ((this.digModeZalriViaGPS !=
						 DiggingModes_ZalriViaGPS.LandXML_LineAndPoints) &&
						(this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.TypedInLineAndPoints))
					{
						// Moving a line is offered only for background-map lines.
						this.MoveLineButton.Visible = true;
					}

					// Don't show menu
					this.MenuButton.Visible = false;

					// Draw
					this.drawImageClass.gpsGetInfo.ReDrawGround();
					this.DrawToScreen();

					// Not needed for test purpose. hides a button
					if ((this.digModeZalriViaGPS ==
						 DiggingModes_ZalriViaGPS.LandXML_LineAndPoints) ||
						(this.digModeZalriViaGPS ==
						 DiggingModes_ZalriViaGPS.TypedInLineAndPoints))
					{
						this.DeselectLineButton.Visible = false;
					}
					else
					{
						this.DeselectLineButton.Visible = true;
					}
				}
			}

			this.Enabled = true;
		}

		// Create a new Line
		private void CreateLineButton_Pressed(object sender, EventArgs e)
		{
			// Toggles create-line mode with the same entry and exit steps as select-line mode.
			// While it is on, the drawing class shows points as selectable and the list button
			// offers choosing points by distance.
			this.Enabled = false;

			// Creat a line
			if (this.bCreateLine)
			{
				// Swallows the next release on the picture box. See
				// PictureBox_ZalriViaForm_MouseUp.
				this.deselectJustPressedIgonore = true;

				// Set to normal stuff
				this.drawImageClass.bSelectPoint = false;
				this.bCreateLine = false;

				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = this.previousTypeOfView;

				// Open Menu
				this.MenuButton_CloseButtons(true);
				this.mainMenuForm.serialPortSupervisor.NewSensorData +=
					this.serialPortSupervisor_NewSensorData;

				// Set to normal view
				this.SetShowToOriginalSettings();

				// Not needed for test purpose. hides a button
				this.ListButton.Visible = false;
			}
			else
			{
				// Cancel other functions
				this.SetShowToFalse();

				this.bCreateLine = true;

				// Stopp DGPS/FGPS readings for fast pointing
				this.mainMenuForm.serialPortSupervisor.NewSensorData -=
					this.serialPortSupervisor_NewSensorData;

				this.previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;

				// The mouse decides the top view values so we set it to top view
				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum =
					DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView;


				// Close menu
				this.MenuButton_CloseButtons(false);

				// Set lines visible
				this.CreateLineButton.Visible = true;

				// Dont show the Menubutton
				this.MenuButton.Visible = false;

				// Set to to point stuff so undermenu show points as select points
				this.drawImageClass.bSelectPoint = true;

				// Draw
				this.drawImageClass.gpsGetInfo.ReDrawGround();
				this.DrawToScreen();

				// Not needed for test purpose. Shows a button
				this.ListButton.Visible = true;
			}

			this.Enabled = true;
		}

		// Save the current values of these
		private void SetShowToFalse()
		{
			// Saves and turns off the overlays before a picking mode starts. It also clears the
			// first-point flag, so a new line always begins with its first point.
			// SetShowToOriginalSettings reads the saved values back.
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

		// Load saved values
		private void SetShowToOriginalSettings()
		{
			// Restores the overlay flags saved by SetShowToFalse. Without an earlier
			// SetShowToFalse it writes the fields' default values.
			this.drawImageClass.bShowBucketView = this.bPrevShowBucketView;
			this.drawImageClass.bShowDiggingLength = this.bPrevShowDiggingLength;
			this.drawImageClass.bShowDiggingHeight = this.bPrevShowDigHeight;
			this.drawImageClass.bShowTopView = this.bPrevShowTopView;
			this.drawImageClass.bShowTargetArrow = this.bPrevShowTrack;
		}

		// To select a Point
		private void SelectPointButton_Pressed(object sender, EventArgs e)
		{
			// Toggles select-point mode with the same steps as select-line mode, keeping the
			// drawing class's select-point flag in step with its own.
			this.Enabled = false;
			if (this.bSelectPoint)
			{
				this.deselectJustPressedIgonore = true;

				this.ListButton.Visible = false;

				// Set to original settings
				this.SetShowToOriginalSettings();

				// Set to normal digging
				this.drawImageClass.bSelectPoint = false;
				this.bSelectPoint = false;

				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = this.previousTypeOfView;

				// Close Menu
				this.MenuButton_CloseButtons(true);
				this.mainMenuForm.serialPortSupervisor.NewSensorData +=
					this.serialPortSupervisor_NewSensorData;
			}
			else
			{
				// Cancel other functions
				this.SetShowToFalse();

				this.bSelectPoint = true;

				// Stopp DGPS/FGPS readings for fast pointing
				this.mainMenuForm.serialPortSupervisor.NewSensorData -=
					this.serialPortSupervisor_NewSensorData;

				this.previousTypeOfView = this.drawImageClass.typeOfViewEnumZalriViaGPSEnum;

				// The mouse decides the top view values so we set it to top view
				this.drawImageClass.typeOfViewEnumZalriViaGPSEnum =
					DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView;
				this.MenuButton_CloseButtons(false);

				// Show Buttons
				this.SelectPointButton.Visible = true;
				this.MenuButton.Visible = false;

				// Not needed for test purpose. Shows a button
				this.ListButton.Visible = true;

				// Set select points to true
				this.drawImageClass.bSelectPoint = true;

				// Draw
				this.drawImageClass.gpsGetInfo.ReDrawGround();
				this.DrawToScreen();
			}

			this.Enabled = true;
		}

		// Run DiggingWindow
		public override void runDiggingForm()
		{
			// Starts live digging. It prepares the documentation struct, lets the worker
			// re-subscribe, turns the surface check on and subscribes to sensor updates. It then
			// shows and activates the form through Invoke, so it can be called from another
			// thread.
			this.drawImageClass.setDocumentationStruct();

			this.bDoNotLogOnAgain = false;

			// Always check for surface. Remove bSkipSurfaceCheck to gain speed
			this.drawImageClass.updateExcavator.bSkipSurfaceCheck = false;

			this.mainMenuForm.serialPortSupervisor.NewSensorData +=
				this.serialPortSupervisor_NewSensorData;

			// Activate on the UI thread
			this.Invoke(
				new ThreadStart(
					() =>
					{
						this.Enabled = true;
						this.Visible = true;
						this.Activate();
					}));
		}

		// Start/Stop autologgning
		private void AutomaticStorageButton_Pressed(object sender, EventArgs e)
		{
			// Set to true so we know that sensorpoints should be stored as well
			this.startLoggingPressed = true;

			// The first press starts logging and stores a point that begins a new line. The next
			// press stores one last point on that line and stops. startLoggingPressed stays true
			// afterwards, and the sensor handler's later calls store nothing while logging is
			// stopped.
			if (this.loggRunning)
			{
				this.OnCoordinateStored(false);

				this.loggRunning = false;
				this.AutomaticStorageButton.Image = ZalriVia.Presentation.Components.ImageFileRetriever.media_play();
			}
			else
			{
				this.loggRunning = true;

				// Store first logg
				this.OnCoordinateStored(true);

				this.AutomaticStorageButton.Image = ZalriVia.Presentation.Components.ImageFileRetriever.media_pause();
			}
		}

		/// <summary>
		/// When logging runs, stores one bucket position. It first updates the bucket height
		/// against the digging height, then adds a short display record, then writes the full
		/// documentation point.
		/// </summary>
		private void OnCoordinateStored(bool startNewLine)
		{
			// Records the alt used when storing
			if (this.loggRunning)
			{
				// Get Height
				this.drawImageClass.updateExcavator.EquateExcavator(
					ref this.drawImageClass.fBucketHeightComparedToDiggingHeight,
					ref this.drawImageClass.heightOfBucketEnum,
					true);

				// Bucket coordinate from the current GPS position vector, with 3 passed to
				// GetRealBucketCoordinate.
				var xzyAbsCoordinate =
					this.drawImageClass.updateExcavator.GetRealBucketCoordinate(
						this.mainMenuForm.gpsInformation.GPS_Position_Vector3, 3);

				var heightUsed =
					this.drawImageClass.fBucketHeightComparedToDiggingHeight;

				var docStruct = new shortDocumentationStruct();
				docStruct.Line = true;
				// The display record takes the line number stored before this point. For a point
				// that starts a new line, SetAndStoreDocumentationPoint raises that number only
				// afterwards.
				docStruct.LineNumber =
					this.mainMenuForm.zalriViaProjectSettingsIO.ReadLineNumberDocumentation(
						this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject,
						this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(
							this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
				// The display position is taken relative to the offset subtracted from everything,
				// with the axes reordered to (Y, Z, X). For example, coordinate (100, 200, 10)
				// with offset (95, 180, 4) gives (20, 6, 5).
				docStruct.Position =
					new Microsoft.DirectX.Vector3(
						(float)(xzyAbsCoordinate.Y - this.mainMenuForm.ValueToSubtractFromEverything.Y),
						(float)(xzyAbsCoordinate.Z - this.mainMenuForm.ValueToSubtractFromEverything.Z),
						(float)(xzyAbsCoordinate.X - this.mainMenuForm.ValueToSubtractFromEverything.X));
				docStruct.HeightOfBucket = heightUsed;

				this.mainMenuForm.DocumentationStructForDisplaying.Add(docStruct);
				this.SetAndStoreDocumentationPoint(
					this.projectNameToUse,
					this.currentDocumentation,
					startNewLine);
			}
		}

		// Save the documentationpoint. The name of the document has been written before
		public override void SetAndStoreDocumentationPoint(
			
			string sProjectNameIncoming,
			string sDocNameIncoming,
			bool startNewLine)
		{
			this.drawImageClass.bShowPointStored = true;

			this.docStruct = new DocumentationStruct();
			this.docStruct.sCode = string.Empty;
			this.docStruct.Category = string.Empty;
			this.docStruct.sCalculationCode = string.Empty;
			this.docStruct.sRemark = string.Empty;


			this.docStruct.sTypeOfNmea =
				this.mainMenuForm.gmc.getStringsMethods.GetNMEAString(
					this.mainMenuForm.gpsInformation.GetNmeaFormat);

			this.docStruct.sMachineUsed = this.mainMenuForm.ex.GetCurrentExcavatorName;
			this.docStruct.sBucketUsed = this.mainMenuForm.ex.ReadCurrentBucket();

			ZalriVia.Forms.Digging.DiggingForm3D.AddLocalizationMetadata(
				this.mainMenuForm,
				ref this.docStruct);

			// Original coordinate of the bucket edge
			this.docStruct.dBucketPos = this.drawImageClass.updateExcavator
				.GetRealBucketCoordinate(
					this.mainMenuForm.gpsInformation.GPS_Position_Vector3, 3);

			// Store Time when point is stored
			this.docStruct.dateTimePointStored = DateTime.Now;
			this.docStruct.GPS_FixQuality =
				this.mainMenuForm.gmc.getStringsMethods.GetFixQuality(
					this.mainMenuForm.gpsInformation.GetFixQuality);
			this.docStruct.Longitude = this.mainMenuForm.gpsInformation.Longitude;
			this.docStruct.Latitude = this.mainMenuForm.gpsInformation.Latitude;
			this.docStruct.EllipsoidalHeight =
				this.mainMenuForm.gpsInformation.HeightAboveWGS84.ToString();
			this.docStruct.NumberOfSatellites =
				this.mainMenuForm.gpsInformation.NumberOfSatellites;

			this.docStruct.TypeOfDocumentation = ClassDefinitions.CodeListClass.TypeOfDocumentation.Line;

			// If first in logg, use next number and save
			if (startNewLine)
			{
				// The number is read under the given documentation name and written under the
				// project's current documentation. SaveAsBuiltifNeeded stored the as-built name as
				// current.
				this.docStruct.LineNumber =
					this.mainMenuForm.zalriViaProjectSettingsIO.ReadLineNumberDocumentation(
						this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject,
						sDocNameIncoming) + 1;
				this.mainMenuForm.zalriViaProjectSettingsIO.WriteLineNumber(
					this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject,
					this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(
						this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject),
					this.docStruct.LineNumber);
			}
			else
			{
				// use stored value
				this.docStruct.LineNumber =
					this.mainMenuForm.zalriViaProjectSettingsIO.ReadLineNumberDocumentation(
						this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject,
						sDocNameIncoming);
			}

			// With the ORP NMEA format the first antenna's GDOP is stored as DOP. Other formats
			// store the first port's HDOP.
			if (this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat ==
				ZalriVia.Enums.NMEAFormat.ORP)
			{
				this.docStruct.Dop = this.mainMenuForm.gpsInformation.GDOPAnt1;
			}
			else
			{
				this.docStruct.Dop =
					this.mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP;
			}

			this.docStruct.TimeSinceLastCorrection =
				this.mainMenuForm.gpsInformation.TimeInSecondsSinceLastDGPSUpdate;
			this.docStruct.ElevationMask =
				this.mainMenuForm.gpsInformation.positionSystemStruct.iElevationMask;
			this.docStruct.ProjectName =
				this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject;

			this.mainMenuForm.zalriViaProjectSettingsIO.WritePointDocumentation(
				sProjectNameIncoming,
				sDocNameIncoming,
				this.docStruct,
				this.drawImageClass.fBucketHeightComparedToDiggingHeight,
				this.mainMenuForm);
			// Stored points are redrawn on the next draw.
			this.drawImageClass.ReDrawPointsStored = true;
		}

		/// <summary>
		/// Shows the main menu before this form closes.
		/// </summary>
		private void MainMenuButton_Pressed(object sender, EventArgs e)
		{
			// Open Main menu
			this.mainMenuForm.Visible = true;
			this.mainMenuForm.Activate();
			this.mainMenuForm.Enabled = true;

			// Close the DiggingWindow
			this.DisposeAndClose();
		}

		#endregion

		#region Help methods for menu buttons

		// When pressing the menu button this has to line up
		private void MenuButton_CloseButtons(bool normalOperation)
		{
			// Puts the menu into its closed state, keeping only the menu button. The store button
			// is added when the setting allows it and normalOperation is true. Modes pass false
			// and then show just their own button. The open-arrow image is set only in the
			// red-black-white colour scheme.
			switch (this.mainMenuForm.colorToSHow)
			{
				case ColorToShow.RedBlackWhite:
					this.MenuButton.Image = this.MenuOpenPicture;
					break;
			}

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

			// For demo
			this.UpButton.Visible = false;
			this.DownButton.Visible = false;
			this.RightButton.Visible = false;
			this.LeftButton.Visible = false;

			if (this.mainMenuForm.ex.ReadShowStoreButton() & normalOperation)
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
			this.OKButton.Visible = false;
		}

		/// <summary>
		/// Opens the menu, showing buttons by these rules. Demo arrows appear only in demo or 2D
		/// mode, and map selection only with background maps or in string-line mode. Point picking
		/// and line creation need points or a mode that has them. Reference length appears only
		/// when ShowDigLengthButton allows it, the correction shortcut only for the one GNSS brand,
		/// and the log button only when the main form allows it.
		/// </summary>
		private void MenuButton_OpenButtons()
		{
			switch (this.mainMenuForm.colorToSHow)
			{
				case ColorToShow.RedBlackWhite:
					this.MenuButton.Image = this.MenuClosePicture;
					break;
			}

			this.MainMenuButton.Visible = true;
			this.MenuButton.Visible = true;

			// For demo
			if (ZalriVia.UsefulBoolMethods.DemoOr2DMode(this.mainMenuForm.SelectedMode))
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

			// Do not show buttons for selecting background maps if they don't exist
			if ((this.mainMenuForm.zalriViaBackGroundMapStruct.Length < 1) &&
				this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.Land_XML_StringLines)
			{
				this.MoveLineButton.Visible = false;
				this.SelectLineButton.Visible = false;
			}

			this.SelectPointButton.Visible = true;
			this.CreateLineButton.Visible = true;
			this.ListButton.Visible = false;
			if ((this.mainMenuForm.zalriViaBackGroundMapStruct.Length < 1) ||
				!ZalriVia.UsefulBoolMethods.BackGroundMapContainsPoint(
					this.mainMenuForm.zalriViaBackGroundMapStruct))
			{
				if ((this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.LandXML_LineAndPoints) &&
					(this.digModeZalriViaGPS != DiggingModes_ZalriViaGPS.TypedInLineAndPoints))
				{
					this.SelectPointButton.Visible = false;
					this.CreateLineButton.Visible = false;
				}
			}

			this.AutomaticStorageButton.Visible = true;

			this.ViewButton.Visible = true;

			if (ZalriVia.UsefulBoolMethods.ShowDigLengthButton(
				this.drawImageClass.bShowDiggingLength,
				this.drawImageClass.updateExcavator.partOfBucketTipToUse))
			{
				this.ReferenceLengthButton.Visible = true;
			}

			this.WayPointButton.Visible = true;
			this.AlignMapButton.Visible = true;
			this.ShortCutProjectsButton.Visible = true;
			if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand ==
				GNSSBrand.ZalriVia_GNSS)
			{
				this.ShortCutCorrectionSourceButton.Visible = true;
			}

			this.QuickBucketButton.Visible = true;
			this.PreferencesButton.Visible = true;

			// Show Log button if that is allowed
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

		// If waypoint is active we only shown OK-button
		private void OnlyOkButtonVisible()
		{
			// Waypoint state: every button is hidden except OK, which ends the waypoint through
			// OKButton_Pressed.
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

			// For demo
			this.UpButton.Visible = false;
			this.DownButton.Visible = false;
			this.RightButton.Visible = false;
			this.LeftButton.Visible = false;

			this.OKButton.Visible = true;
		}

		#endregion

		/// <summary>
		/// Disposes the designer's components container, if any, and then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Designer function.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();

			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new Size(638, 455);
			this.KeyPreview = true;
			this.Name = "DiggingFormDrainPlow";
			this.Text = "DiggingFormDrainPlow";

			this.ResumeLayout(false);
		}
	}
}
