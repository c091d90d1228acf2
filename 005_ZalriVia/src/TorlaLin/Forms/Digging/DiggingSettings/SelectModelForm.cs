/*
 * Shows a settings page where the user flips between two stored model choices while a side view of
 * the current excavator is drawn on the form's bitmap. The constructor reads the stored model
 * number, then AddControlsAndCreateObjects creates the buttons, reads the machine type, focus
 * setting, part lengths and pixel scale, builds pens and brushes, and calls DrawMachine.
 * DrawMachine rebuilds the part arrays and chains the joint positions from either the bucket or
 * the machine's rotation point. It then has UpdateFigures fill each part's screen points and
 * paints background, ground, parts and labels before pushing the bitmap to the picture box. The
 * left and right buttons store the other model number and redraw, while the back button opens the
 * graphic settings form and closes this one through DisposeAndClose.
 */
using ZalriVia;
using ZalriVia.DrawingClasses;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static ZalriVia.DrawingClasses.UpdateExcavatorArrays;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
	/// <summary>
	/// Pens and brushes are made once per form in SetPensAndBrushes and reused by every redraw,
	/// while the part arrays and their GetOriginalExcavatorArrays source are rebuilt on each
	/// DrawMachine call.
	/// </summary>
	public class SelectModelForm : ZalriViaForm
	{
		/// <summary>
		/// The two choices the page toggles between; they are stored as 0 and 1 under shared
		/// digging setting 10 and shown as the labels "1/2" and "2/2".
		/// </summary>
		private enum ModelNumber
		{
			zero,
			one
		}

		/// <summary>
		/// Picks which point DrawMachine holds fixed on screen: the bucket's rotation point, or the
		/// belt rotation point from which the rest of the machine is laid out backwards.
		/// </summary>
		private enum FocusSetting
		{
			FocusBucketTip,
			FocusExcavatorRotationPoint
		}

		/// <summary>
		/// Read in the constructor and flipped by both arrow buttons, always together with a write
		/// of the same value to setting 10.
		/// </summary>
		private ModelNumber modelNumberEnum;

		private FocusSetting focusSettingEnum;

		private PictureBoxButton RightButton;

		private PictureBoxButton LeftButton;

		/// <summary>
		/// Replaced by a new instance on every ReadArrays call, so BeltRotationPoint written in one
		/// redraw does not carry over to the next.
		/// </summary>
		private GetOriginalExcavatorArrays getOriginalExcavatorArrays;

		/// <summary>
		/// Decides both which lengths and arrays are read and which parts are laid out and drawn;
		/// the four handled values are the normal machine and the three articulated variants.
		/// </summary>
		private CurrentExcavatorType currentExcavatorTypeEnum;

		private SolidBrush ExcavatorBrush;

		private Pen InnerExcavatorPen;

		private Pen OuterExcavatorPen;

		private Pen MiddleExcavatorPen;

		private SolidBrush BucketBrush;

		private Pen InnerBucketPen;

		private Pen MiddleBucketPen;

		private Pen OuterBucketPen;

		private SolidBrush BeltBrush;

		private Pen MiddleBeltPen;

		private Pen InnerBeltPen;

		private Pen OuterBeltPen;

		/// <summary>
		/// Pixels per meter: every part length is multiplied by this and rounded to whole pixels,
		/// and the belt pen widths are scaled from it.
		/// </summary>
		private float fMeterEqualsPixels;

		private SolidBrush GroundBrush;

		private float fBoomLength;

		private float fArmLength;

		private float fArticBoomLength;

		private float fBoomOff_Y;

		private float fBoomOff_Z;

		/// <summary>
		/// One point row per belt, each filled by UpdateFigures from the matching row of
		/// fBeltAngles and fBeltLengths.
		/// </summary>
		private Point[][] pBeltPoints;

		private float[][] fBeltLengths;

		private float[][] fBeltAngles;

		/// <summary>
		/// Each part below keeps three parallel arrays: angles and lengths from
		/// GetOriginalExcavatorArrays, and the screen points UpdateFigures writes from them and the
		/// part's anchor point.
		/// </summary>
		private Point[] pMachineGroundPoints;

		private float[] fMachineGroundLengths;

		private float[] fMachineGroundAngles;

		private Point[] pBodyPoints;

		private float[] fBodyLengths;

		private float[] fBodyAngles;

		private Point[] pSlewWheelPoints;

		private float[] fSlewWheelLengths;

		private float[] fSlewWheelAngles;

		private Point[] pArmPoints;

		private float[] fArmLengths;

		private float[] fArmAngles;

		private Point[] pBoomPoints;

		private float[] fBoomLengths;

		private float[] fBoomAngles;

		private Point[] pBucketPoints;

		private float[] fBucketLengths;

		private float[] fBucketAngles;

		private Point[] pArticBoomPoints;

		private float[] fArticBoomLengths;

		private float[] fArticBoomAngles;

		/// <summary>
		/// Joint positions in screen pixels; DrawMachine derives each from the previous one, so
		/// they are only valid after the focus switch in DrawMachine has run.
		/// </summary>
		private Point pArmRotationPoint;

		private Point pBucketRotationPoint;

		private Point pBoomRotationPoint;

		private Point pArticBoomRotationPoint;

		/// <summary>
		/// Used to clear the bitmap before the background image is painted over it.
		/// </summary>
		private Color ScreenBitmapBackGroundColor;

		private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

		private PictureBoxButton BackButton;

		/// <summary>
		/// Kept only to hand back to TwoDGraphicSettingsForm when the back button is pressed.
		/// </summary>
		private int iFirstSelectedIndexDiggSett;

		private IContainer components;

		/// <summary>
		/// The model number must be known before AddControlsAndCreateObjects runs, because the
		/// first DrawMachine call draws the page label from it.
		/// </summary>
		public SelectModelForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeIncoming, int iFirstSelectedIndexDiggSettIncoming)
		{
			// Runs before mainMenuForm is assigned, so the designer setup cannot use anything
			// reached through mainMenuForm.
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			topLevelDiggingModeEnum = topLevelDiggingModeIncoming;
			// C# evaluates arguments left to right, so ReturnPath_SharedDiggingSettings writes
			// bLengthMeasurement through its out parameter before that same field is read as the
			// second argument.
			switch (mainMenuForm.ex.DigSet_ReturnIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
			{
				// Any stored value other than 1, including 0 or an unexpected number, selects the
				// first model.
				default:
					modelNumberEnum = ModelNumber.zero;
					break;
				case 1:
					modelNumberEnum = ModelNumber.one;
					break;
			}
			iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
			// Needs mainMenuForm and modelNumberEnum set above, since it reads settings through
			// mainMenuForm and finishes with a DrawMachine call.
			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Reads the machine type and the stored focus string (setting 4) and turns the string into
		/// focusSettingEnum.
		/// </summary>
		private void SetCurrentExcavatorType()
		{
			currentExcavatorTypeEnum = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);
			// The second test rereads the same setting; if the stored string matches neither focus
			// string, focusSettingEnum keeps its previous value, which is FocusBucketTip on first
			// use because it is the enum's zero value.
			if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingSettingsFocusExcavatorString)
			{
				focusSettingEnum = FocusSetting.FocusExcavatorRotationPoint;
			}
			else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingSettingsFocusBucketString)
			{
				focusSettingEnum = FocusSetting.FocusBucketTip;
			}
		}

		/// <summary>
		/// The order matters. The buttons are created first, the excavator type and focus must be
		/// known before lengths and arrays are read, and the scale must be set before the pens,
		/// whose belt widths follow it, and before DrawMachine converts meters to pixels.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				ButtonSettings();
				SetCurrentExcavatorType();
				// Read once so every length below is looked up for the same machine name.
				string getCurrentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;
				// The articulated-arm types read the lengths of the type without the articulated
				// arm, whose parts they are drawn with. For any other type the length fields keep
				// their current values, which are zero on first use.
				switch (currentExcavatorTypeEnum)
				{
					case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
					case CurrentExcavatorType.ExcavatorWithArticBoom:
						// The articulated-boom types also need fArticBoomLength, because
						// DrawMachine inserts the articulated boom between the arm and the boom
						// joints.
						fBoomLength = mainMenuForm.ex.ReadBoomLength(getCurrentExcavatorName, false, mainMenuForm);

						fArticBoomLength = mainMenuForm.ex.ReadArticBoomLength(getCurrentExcavatorName, mainMenuForm);

						fArmLength = mainMenuForm.ex.ReadArmLength(getCurrentExcavatorName, false);

						fBoomOff_Y = mainMenuForm.ex.ReadBoomOff_YLength(getCurrentExcavatorName);

						fBoomOff_Z = mainMenuForm.ex.ReadBoomOff_ZLength(getCurrentExcavatorName);
						break;

					// The articulated-arm type reads the same lengths as the normal machine and is
					// laid out and drawn exactly like it.
					case CurrentExcavatorType.ExcavatorWithArticArm:
					case CurrentExcavatorType.NormalExcavator:
						fBoomLength = mainMenuForm.ex.ReadBoomLength(getCurrentExcavatorName, false, mainMenuForm);

						fArmLength = mainMenuForm.ex.ReadArmLength(getCurrentExcavatorName, false);

						fBoomOff_Y = mainMenuForm.ex.ReadBoomOff_YLength(getCurrentExcavatorName);

						fBoomOff_Z = mainMenuForm.ex.ReadBoomOff_ZLength(getCurrentExcavatorName);
						break;
				}

				// The stored integer at setting 7 passes through
				// Return_Meter_From_All_MeasUnit_Before_Storage twice and then AdjustToScreenSize;
				// it has to be set here, before SetPensAndBrushes uses it for belt widths.
				fMeterEqualsPixels = SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(mainMenuForm.ex.DigSet_ReturnIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))), false);
				SetPensAndBrushes();
				ReadArrays();
				DrawMachine();
			}
			catch (OutOfMemoryException e)
			{
				// An OutOfMemoryException reports the current memory use, forces a full collection
				// and waits for finalizers before the retry below.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(forceFullCollection: false));
				GC.Collect();
				GC.WaitForPendingFinalizers();

				e.ToString();
				// The retry reruns every step from the top, including window settings and button
				// creation.
				AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// Writes the machine mode text near the form's top-left corner and the page indicator near
		/// the screen's right edge onto the form bitmap.
		/// </summary>
		private void LabelSettings()
		{
			string text = mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
			// The mode text sits at the form's own location plus the tracking label offsets, in a
			// 10-point font scaled to the screen.
			Graphics_ZalriViaForm.DrawString(string.Concat(text), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
			switch (modelNumberEnum)
			{
				case ModelNumber.zero:
					// The x position is the screen width minus the scaled side distance plus label
					// width, so the indicator stays the same distance from the right edge on any
					// resolution; the top offset is not scaled.
					Graphics_ZalriViaForm.DrawString("1/2", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					break;
				case ModelNumber.one:
					Graphics_ZalriViaForm.DrawString("2/2", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					break;
			}
		}

		/// <summary>
		/// Builds a new GetOriginalExcavatorArrays and allocates one point array per part, each the
		/// same length as its angle array. UpdateFigures fills these arrays later by ref. The
		/// articulated-arm types take the arrays of the type without the articulated arm; any other
		/// type leaves them as they were.
		/// </summary>
		private void ReadArrays()
		{
			// A fresh instance is built from the current type on every call, so any state set on
			// the previous instance is dropped.
			getOriginalExcavatorArrays = new GetOriginalExcavatorArrays(currentExcavatorTypeEnum, mainMenuForm);
			switch (currentExcavatorTypeEnum)
			{
				case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
				case CurrentExcavatorType.ExcavatorWithArticBoom:
					getOriginalExcavatorArrays.GetBeltValues(out fBeltAngles, out fBeltLengths);
					// Belts are jagged: each belt gets its own row sized from its own angle list,
					// so belts can have different point counts.
					pBeltPoints = new Point[fBeltAngles.GetLength(0)][];
					for (int k = 0; k < pBeltPoints.GetLength(0); k++)
					{
						pBeltPoints[k] = new Point[fBeltAngles[k].Length];
					}

					getOriginalExcavatorArrays.GetMachineGroundValues(out fMachineGroundAngles, out fMachineGroundLengths);
					pMachineGroundPoints = new Point[fMachineGroundAngles.Length];
					getOriginalExcavatorArrays.GetArmValues(out fArmAngles, out fArmLengths);
					pArmPoints = new Point[fArmAngles.Length];
					getOriginalExcavatorArrays.GetBoomValues(out fBoomAngles, out fBoomLengths);
					pBoomPoints = new Point[fBoomAngles.Length];
					// The bucket outline depends on the current bucket, so the calibration offset
					// of that bucket is passed in when its values are read.
					getOriginalExcavatorArrays.GetBucketValues(out fBucketAngles, out fBucketLengths, mainMenuForm.ex.ReadBucketBottomCalibration_OffsetBetweenBuBotBuFront(mainMenuForm.ex.ReadCurrentBucket()));
					pBucketPoints = new Point[fBucketAngles.Length];
					getOriginalExcavatorArrays.GetSlewWheelValues(out fSlewWheelAngles, out fSlewWheelLengths);
					pSlewWheelPoints = new Point[fSlewWheelAngles.Length];
					getOriginalExcavatorArrays.GetBodyValues(out fBodyAngles, out fBodyLengths);
					pBodyPoints = new Point[fBodyAngles.Length];
					getOriginalExcavatorArrays.GetArticBoomValues(out fArticBoomAngles, out fArticBoomLengths);
					// Only the articulated-boom types read articulated boom arrays; for the other
					// types pArticBoomPoints is neither filled nor drawn.
					pArticBoomPoints = new Point[fArticBoomLengths.Length];
					break;
				case CurrentExcavatorType.ExcavatorWithArticArm:
				case CurrentExcavatorType.NormalExcavator:
					getOriginalExcavatorArrays.GetBeltValues(out fBeltAngles, out fBeltLengths);
					pBeltPoints = new Point[fBeltAngles.GetLength(0)][];
					for (int i = 0; i < pBeltPoints.GetLength(0); i++)
					{
						pBeltPoints[i] = new Point[fBeltAngles[i].Length];
					}

					getOriginalExcavatorArrays.GetMachineGroundValues(out fMachineGroundAngles, out fMachineGroundLengths);
					pMachineGroundPoints = new Point[fMachineGroundAngles.Length];
					getOriginalExcavatorArrays.GetArmValues(out fArmAngles, out fArmLengths);
					pArmPoints = new Point[fArmAngles.Length];
					getOriginalExcavatorArrays.GetBoomValues(out fBoomAngles, out fBoomLengths);
					pBoomPoints = new Point[fBoomAngles.Length];
					getOriginalExcavatorArrays.GetBucketValues(out fBucketAngles, out fBucketLengths, mainMenuForm.ex.ReadBucketBottomCalibration_OffsetBetweenBuBotBuFront(mainMenuForm.ex.ReadCurrentBucket()));
					pBucketPoints = new Point[fBucketAngles.Length];
					getOriginalExcavatorArrays.GetSlewWheelValues(out fSlewWheelAngles, out fSlewWheelLengths);
					pSlewWheelPoints = new Point[fSlewWheelAngles.Length];
					getOriginalExcavatorArrays.GetBodyValues(out fBodyAngles, out fBodyLengths);
					pBodyPoints = new Point[fBodyAngles.Length];
					break;
			}
		}

		/// <summary>
		/// Builds every pen and brush used by DrawPart and the ground fill; it must run after
		/// fMeterEqualsPixels is known.
		/// </summary>
		private void SetPensAndBrushes()
		{
			BucketBrush = new SolidBrush(ColorDP.ExcavatorColor);
			ScreenBitmapBackGroundColor = ColorDP.ZalriViaWhite;
			ExcavatorBrush = new SolidBrush(ColorDP.ExcavatorColor);
			// Excavator and bucket pens keep fixed widths of 1, 2 and 3 pixels whatever the scale,
			// unlike the belt pens below.
			InnerExcavatorPen = new Pen(Color.FromArgb(227, 147, 0), 1f);
			MiddleExcavatorPen = new Pen(Color.FromArgb(181, 117, 0), 2f);
			OuterExcavatorPen = new Pen(Color.FromArgb(51, 33, 0), 3f);
			InnerBucketPen = new Pen(Color.FromArgb(227, 147, 0), 1f);
			OuterBucketPen = new Pen(Color.FromArgb(51, 33, 0), 3f);
			MiddleBucketPen = new Pen(Color.FromArgb(181, 117, 0), 2f);
			BeltBrush = new SolidBrush(ColorDP.ExcavatorColor);
			InnerBeltPen = new Pen(Color.Black, 5f);
			OuterBeltPen = new Pen(Color.Black, 5f);
			MiddleBeltPen = new Pen(Color.Black, 5f);
			// Each belt width becomes 5 × fMeterEqualsPixels ÷ 30, rounded half-to-even: a scale
			// of 60 gives 10, a scale of 45 gives 7.5, which rounds to 8, and 39 gives 6.5, which
			// rounds to 6.
			InnerBeltPen.Width = (int)Math.Round((double)InnerBeltPen.Width * fMeterEqualsPixels / 30.0);
			OuterBeltPen.Width = (int)Math.Round((double)OuterBeltPen.Width * fMeterEqualsPixels / 30.0);
			MiddleBeltPen.Width = (int)Math.Round((double)MiddleBeltPen.Width * fMeterEqualsPixels / 30.0);
			GroundBrush = new SolidBrush(ColorDP.ZalriViaBrown);
		}

		/// <summary>
		/// Draws excavator with the current focusSettingEnum and calculates the positions of all of its parts
		/// </summary>
		private void DrawMachine()
		{
			// Rebuilding the arrays on every redraw gives UpdateFigures freshly sized point arrays
			// and a new GetOriginalExcavatorArrays, whose BeltRotationPoint the rotation-point
			// focus reads below.
			ReadArrays();
			switch (focusSettingEnum)
			{
				case FocusSetting.FocusBucketTip:

					//Place the machine relative to the bucket
					switch (currentExcavatorTypeEnum)
					{
						case CurrentExcavatorType.ExcavatorWithArticArm:
						case CurrentExcavatorType.NormalExcavator:
							// With the bucket fixed, the chain runs outward: arm joint straight
							// above the bucket joint, boom joint to its right, then the belt
							// rotation point offset from the boom joint.
							pBucketRotationPoint = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;
							// Screen y grows downward, so subtracting the arm length moves up; for
							// example, a bucket joint at (400, 600), an arm of 3 m and 50 px/m
							// give an arm joint at (400, 450).
							pArmRotationPoint = new Point(pBucketRotationPoint.X, -(int)Math.Round(fArmLength * fMeterEqualsPixels, 0) + pBucketRotationPoint.Y);
							pBoomRotationPoint = new Point((int)Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pArmRotationPoint.X, pArmRotationPoint.Y);
							// The belt point is written onto the shared object, which then anchors
							// belts, ground, slew wheel and body. Each segment is rounded on its
							// own, half-to-even, so 2.45 m at 50 px/m becomes 122 px, not 123.
							getOriginalExcavatorArrays.BeltRotationPoint = new Point((int)Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + pBoomRotationPoint.X, (int)Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + pBoomRotationPoint.Y);
							// Ground, belts, slew wheel and body all hang from the belt rotation
							// point, so moving that point moves the whole lower machine together.
							UpdateFigures(fBeltAngles, fBeltLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBeltPoints);
							UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pMachineGroundPoints);
							UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint, ref pArmPoints);
							UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint, ref pBucketPoints);
							UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint, ref pBoomPoints);
							UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pSlewWheelPoints);
							UpdateFigures(fBodyAngles, fBodyLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBodyPoints);
							break;
						// Same as above with the articulated boom joint inserted: arm joint, then
						// articulated boom joint to the right by its length, then the boom joint
						// to the right again.
						case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
						case CurrentExcavatorType.ExcavatorWithArticBoom:
							pBucketRotationPoint = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;
							pArmRotationPoint = new Point(pBucketRotationPoint.X, -(int)Math.Round(fArmLength * fMeterEqualsPixels, 0) + pBucketRotationPoint.Y);
							pArticBoomRotationPoint = new Point((int)Math.Round(fArticBoomLength * fMeterEqualsPixels, 0) + pArmRotationPoint.X, pArmRotationPoint.Y);
							pBoomRotationPoint = new Point((int)Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pArticBoomRotationPoint.X, pArticBoomRotationPoint.Y);
							getOriginalExcavatorArrays.BeltRotationPoint = new Point((int)Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + pBoomRotationPoint.X, (int)Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + pBoomRotationPoint.Y);
							UpdateFigures(fBeltAngles, fBeltLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBeltPoints);
							UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pMachineGroundPoints);
							UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint, ref pArmPoints);
							UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint, ref pBucketPoints);
							UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint, ref pBoomPoints);
							UpdateFigures(fArticBoomAngles, fArticBoomLengths, pArticBoomRotationPoint, ref pArticBoomPoints);
							UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pSlewWheelPoints);
							UpdateFigures(fBodyAngles, fBodyLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBodyPoints);
							break;
					}
					break;
				// This branch is the exact inverse of the bucket-tip chain, with the same lengths
				// and offsets in reverse order and sign. Changing one branch without the other
				// makes the two focus settings draw different shapes.
				case FocusSetting.FocusExcavatorRotationPoint:

					//Place the machine relative to its rotation point
					switch (currentExcavatorTypeEnum)
					{
						case CurrentExcavatorType.ExcavatorWithArticArm:
						case CurrentExcavatorType.NormalExcavator:
							// The boom joint is found by subtracting the offsets from the belt
							// rotation point supplied by the new GetOriginalExcavatorArrays.
							pBoomRotationPoint = new Point(-(int)Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + getOriginalExcavatorArrays.BeltRotationPoint.X, -(int)Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + getOriginalExcavatorArrays.BeltRotationPoint.Y);
							pArmRotationPoint = new Point(-(int)Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pBoomRotationPoint.X, pBoomRotationPoint.Y);
							// The bucket joint lands straight below the arm joint, one arm length
							// down.
							pBucketRotationPoint = new Point(pArmRotationPoint.X, (int)Math.Round(fArmLength * fMeterEqualsPixels, 0) + pArmRotationPoint.Y);
							UpdateFigures(fBeltAngles, fBeltLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBeltPoints);
							UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pMachineGroundPoints);
							UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint, ref pArmPoints);
							UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint, ref pBucketPoints);
							UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint, ref pBoomPoints);
							UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pSlewWheelPoints);
							UpdateFigures(fBodyAngles, fBodyLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBodyPoints);
							break;
						case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
						case CurrentExcavatorType.ExcavatorWithArticBoom:
							pBoomRotationPoint = new Point(-(int)Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + getOriginalExcavatorArrays.BeltRotationPoint.X, -(int)Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + getOriginalExcavatorArrays.BeltRotationPoint.Y);
							// For the articulated types the walk back passes through the
							// articulated boom joint before reaching the arm joint.
							pArticBoomRotationPoint = new Point(-(int)Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pBoomRotationPoint.X, pBoomRotationPoint.Y);
							pArmRotationPoint = new Point(-(int)Math.Round(fArticBoomLength * fMeterEqualsPixels, 0) + pArticBoomRotationPoint.X, pArticBoomRotationPoint.Y);
							pBucketRotationPoint = new Point(pArmRotationPoint.X, (int)Math.Round(fArmLength * fMeterEqualsPixels, 0) + pArmRotationPoint.Y);
							UpdateFigures(fBeltAngles, fBeltLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBeltPoints);
							UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pMachineGroundPoints);
							UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint, ref pArmPoints);
							UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint, ref pBucketPoints);
							UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint, ref pBoomPoints);
							UpdateFigures(fArticBoomAngles, fArticBoomLengths, pArticBoomRotationPoint, ref pArticBoomPoints);
							UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pSlewWheelPoints);
							UpdateFigures(fBodyAngles, fBodyLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBodyPoints);
							break;
					}
					break;
			}

			//Blank out the screen
			Graphics_ZalriViaForm.Clear(ScreenBitmapBackGroundColor);

			//Draw background image
			Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);

			//Draw the excavator
			switch (currentExcavatorTypeEnum)
			{
				// Parts are painted in list order, so later ones cover earlier ones where they
				// overlap: ground first, then arm, booms and bucket, then slew wheel and body, and
				// belts last. A type outside these four cases gets only the background and labels.
				case CurrentExcavatorType.NormalExcavator:
					DrawGroundUnderMachine(pMachineGroundPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArmPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBoomPoints);
					DrawPart(BucketBrush, InnerBucketPen, MiddleBucketPen, OuterBucketPen, pBucketPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pSlewWheelPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBodyPoints);
					DrawPart(BeltBrush, InnerBeltPen, MiddleBeltPen, OuterBeltPen, pBeltPoints);
					break;
				// This and the articulated-boom-and-arm case are the only ones that draw
				// pArticBoomPoints, matching the only layouts that fill it.
				case CurrentExcavatorType.ExcavatorWithArticBoom:
					DrawGroundUnderMachine(pMachineGroundPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArmPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArticBoomPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBoomPoints);
					DrawPart(BucketBrush, InnerBucketPen, MiddleBucketPen, OuterBucketPen, pBucketPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pSlewWheelPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBodyPoints);
					DrawPart(BeltBrush, InnerBeltPen, MiddleBeltPen, OuterBeltPen, pBeltPoints);
					break;

				// Drawn exactly like the normal machine; its point arrays come from the same
				// layout branch.
				case CurrentExcavatorType.ExcavatorWithArticArm:
					DrawGroundUnderMachine(pMachineGroundPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArmPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBoomPoints);
					DrawPart(BucketBrush, InnerBucketPen, MiddleBucketPen, OuterBucketPen, pBucketPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pSlewWheelPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBodyPoints);
					DrawPart(BeltBrush, InnerBeltPen, MiddleBeltPen, OuterBeltPen, pBeltPoints);
					break;

				case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
					DrawGroundUnderMachine(pMachineGroundPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArmPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArticBoomPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBoomPoints);
					DrawPart(BucketBrush, InnerBucketPen, MiddleBucketPen, OuterBucketPen, pBucketPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pSlewWheelPoints);
					DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBodyPoints);
					DrawPart(BeltBrush, InnerBeltPen, MiddleBeltPen, OuterBeltPen, pBeltPoints);
					break;
			}

			// Labels are drawn after the machine so the machine never covers them.
			LabelSettings();

			//Push the screenbitmap to the screenpicturebox
			PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
			// Assigning the bitmap and refreshing is what makes the new drawing visible; without
			// the refresh the picture box could keep showing the previous frame.
			PictureBox_ZalriViaForm.Refresh();
		}

		/// <summary>
		/// Fills from the first ground point across to the right screen edge at the height of the
		/// second point, then down to the bottom edge and back under the first point. An empty
		/// array (a dredger has no ground) draws nothing; otherwise it needs at least two points.
		/// </summary>
		private void DrawGroundUnderMachine(Point[] DrawPoints)
		{
			if (DrawPoints.Length > 0)
			{
				Point[] array = new Point[4];
				array[0] = DrawPoints[0];
				// Only the first two points are used: for example, points (100, 500) and (300,
				// 520) on a 1920×1080 screen give the polygon (100, 500), (1920, 520), (1920,
				// 1080), (100, 1080).
				array[1] = new Point(mainMenuForm.ComputerScreenResolution.Width, DrawPoints[1].Y);
				array[2] = new Point(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
				array[3] = new Point(DrawPoints[0].X, mainMenuForm.ComputerScreenResolution.Height);
				Graphics_ZalriViaForm.FillPolygon(GroundBrush, array);
			}
		}

		/// <summary>
		/// Draws one closed part; the middle and outer pens are accepted but only the inner pen and
		/// the brush reach the graphics calls.
		/// </summary>
		private void DrawPart(SolidBrush BrushToUse, Pen InnerPen, Pen MiddlePen, Pen OuterPen, Point[] PointsToDraw)
		{
			// An array with fewer than two points draws nothing, so parts a machine type lacks can
			// be passed in safely as empty arrays.
			if (PointsToDraw.Length > 1)
			{
				// The fill comes after the outline, so it paints over the inner half of the stroke
				// and only the outer half of the pen width remains visible.
				Graphics_ZalriViaForm.DrawPolygon(InnerPen, PointsToDraw);
				Graphics_ZalriViaForm.FillPolygon(BrushToUse, PointsToDraw);
			}
		}

		/// <summary>
		/// Jagged overload for the belts; each row goes through the single-array version, so a belt
		/// with fewer than two points is skipped on its own.
		/// </summary>
		private void DrawPart(SolidBrush BrushToUse, Pen InnerPen, Pen MiddlePen, Pen OuterPen, Point[][] PointsToDraw)
		{
			// On a jagged array GetLength(0) equals Length, the number of belts.
			for (int i = 0; i < PointsToDraw.GetLength(0); i++)
			{
				DrawPart(BrushToUse, InnerPen, MiddlePen, OuterPen, PointsToDraw[i]);
			}
		}

		/// <summary>
		/// Creates the back, left and right buttons and wires their Pressed handlers;
		/// DisposeAndClose removes the same handlers.
		/// </summary>
		private void ButtonSettings()
		{
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;
			// Both arrows carry an image and no text; the two numeric arguments place them in
			// neighbouring slots of the bottom button row.
			LeftButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 3, 1), ImageFileRetriever.arrow_left_blue_128x128(), string.Empty);
			LeftButton.Pressed += LeftButton_Pressed;
			RightButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 4, 1), ImageFileRetriever.arrow_right_blue_128x128(), string.Empty);
			RightButton.Pressed += RightButton_Pressed;
		}

		/// <summary>
		/// Swaps this page for the graphic settings form, handing back the index that was passed in
		/// when this page opened.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Disabling first stops further button presses from reaching this form while the next
			// form is built and shown.
			Enabled = false;
			TwoDGraphicSettingsForm twoDGraphicSettingsForm = new TwoDGraphicSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett);
			twoDGraphicSettingsForm.Visible = true;
			twoDGraphicSettingsForm.Activate();
			// Called last so the next form is already visible when this one closes.
			DisposeAndClose();
		}

		/// <summary>
		/// With only two models, moving right from either model lands on the other one; the new
		/// number is stored in setting 10 before the redraw shows its label.
		/// </summary>
		private void RightButton_Pressed(object sender, EventArgs e)
		{
			switch (modelNumberEnum)
			{
				case ModelNumber.zero:
					mainMenuForm.ex.DigSet_StoreIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, 1);
					modelNumberEnum = ModelNumber.one;
					break;
				case ModelNumber.one:
					mainMenuForm.ex.DigSet_StoreIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, 0);
					modelNumberEnum = ModelNumber.zero;
					break;
			}
			DrawMachine();
		}

		/// <summary>
		/// Behaves exactly like the right arrow, since both directions between two models reach the
		/// same other model.
		/// </summary>
		private void LeftButton_Pressed(object sender, EventArgs e)
		{
			switch (modelNumberEnum)
			{
				case ModelNumber.zero:
					mainMenuForm.ex.DigSet_StoreIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, 1);
					modelNumberEnum = ModelNumber.one;
					break;
				case ModelNumber.one:
					mainMenuForm.ex.DigSet_StoreIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, 0);
					modelNumberEnum = ModelNumber.zero;
					break;
			}
			DrawMachine();
		}

		/// <summary>
		/// Releases the buttons, pens and brushes and detaches the button handlers; the null checks
		/// let it run even if setup ended before a field was assigned.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (RightButton != null)
			{
				RightButton.Dispose();
			}
			if (LeftButton != null)
			{
				LeftButton.Dispose();
			}
			if (ExcavatorBrush != null)
			{
				ExcavatorBrush.Dispose();
			}
			if (InnerExcavatorPen != null)
			{
				InnerExcavatorPen.Dispose();
			}
			if (OuterExcavatorPen != null)
			{
				OuterExcavatorPen.Dispose();
			}
			if (MiddleExcavatorPen != null)
			{
				MiddleExcavatorPen.Dispose();
			}
			if (BucketBrush != null)
			{
				BucketBrush.Dispose();
			}
			if (InnerBucketPen != null)
			{
				InnerBucketPen.Dispose();
			}
			if (MiddleBucketPen != null)
			{
				MiddleBucketPen.Dispose();
			}
			if (OuterBucketPen != null)
			{
				OuterBucketPen.Dispose();
			}
			if (BeltBrush != null)
			{
				BeltBrush.Dispose();
			}
			if (MiddleBeltPen != null)
			{
				MiddleBeltPen.Dispose();
			}
			if (InnerBeltPen != null)
			{
				InnerBeltPen.Dispose();
			}
			if (OuterBeltPen != null)
			{
				OuterBeltPen.Dispose();
			}
			if (GroundBrush != null)
			{
				GroundBrush.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			// Detaching the handlers removes this form's references from the button objects.
			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			if (LeftButton != null)
			{
				LeftButton.Pressed -= LeftButton_Pressed;
			}
			if (RightButton != null)
			{
				RightButton.Pressed -= RightButton_Pressed;
			}
			if (RightButton != null)
			{
				RightButton.Dispose();
			}
			if (LeftButton != null)
			{
				LeftButton.Dispose();
			}
			if (ExcavatorBrush != null)
			{
				ExcavatorBrush.Dispose();
			}
			if (InnerExcavatorPen != null)
			{
				InnerExcavatorPen.Dispose();
			}
			if (OuterExcavatorPen != null)
			{
				OuterExcavatorPen.Dispose();
			}
			if (MiddleExcavatorPen != null)
			{
				MiddleExcavatorPen.Dispose();
			}
			if (BucketBrush != null)
			{
				BucketBrush.Dispose();
			}
			if (InnerBucketPen != null)
			{
				InnerBucketPen.Dispose();
			}
			if (MiddleBucketPen != null)
			{
				MiddleBucketPen.Dispose();
			}
			if (OuterBucketPen != null)
			{
				OuterBucketPen.Dispose();
			}
			if (BeltBrush != null)
			{
				BeltBrush.Dispose();
			}
			if (MiddleBeltPen != null)
			{
				MiddleBeltPen.Dispose();
			}
			if (InnerBeltPen != null)
			{
				InnerBeltPen.Dispose();
			}
			if (OuterBeltPen != null)
			{
				OuterBeltPen.Dispose();
			}
			if (GroundBrush != null)
			{
				GroundBrush.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			// Hands the form to the shared helper for the final close and dispose.
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Designer pattern: the component container is released only on explicit disposal, and the
		/// base form always gets the call.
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
		/// Sets 96-DPI autoscaling and a design-time client size; AddControlsAndCreateObjects later
		/// applies the standard window settings after this has run.
		/// </summary>
		private void InitializeComponent()
		{
			base.SuspendLayout();
			//
			// SelectModelForm
			//
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.ClientSize = new System.Drawing.Size(638, 455);
			base.Name = "SelectModelForm";
			base.Text = "SelectModelForm";
			base.ResumeLayout(false);
		}
	}
}
