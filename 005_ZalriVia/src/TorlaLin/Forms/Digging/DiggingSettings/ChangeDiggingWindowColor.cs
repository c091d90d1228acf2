/*
 * Shows a brightness calibration scale for the digging window and lets the user set the level by
 * clicking on it. The constructor builds the form and calls AddControlsAndCreateObjects, which
 * adds the back button and heading text, creates the W0805HWInterface, draws the scale, and only
 * then attaches the MouseUp handler. Each redraw reads the current level from that interface and
 * paints a framed panel with a horizontal track. It then places the target bitmap along the track
 * in proportion to the level on a 0..255 scale. A click inside the panel turns its X position back
 * into a level, sends it to the interface and redraws, while the back button opens PreferenceForm
 * and closes this form.
 */
using System;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System.Drawing;
using TorlaLin.Controls;
using System.Drawing.Imaging;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
using ZalriVia;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
	/// <summary>
	/// All drawing goes straight onto Graphics_ZalriViaForm, and PictureBox_ZalriViaForm.Refresh
	/// makes it visible. No Paint handler is attached in this class, so the scale changes only when
	/// DrawVariationCalibrationScale is called.
	/// </summary>
	public class ChangeDiggingWindowColor : TorlaLin.Forms.ZalriViaForm
	{
		/// <summary>
		/// Full-scale level. DrawVariationCalibrationScale divides by it to turn a level into a
		/// pixel offset, which matches the 255.0 used by the click handler, so a level of 255 lands
		/// on the track's right end.
		/// </summary>
		private readonly float fLengthVariationCalibrationScale = 255f;
		private TorlaLin.Controls.PictureBoxButton BackButton;
		private int iFirstSelectedIndexDiggSett;

		/// <summary>
		/// mainMenuForm has to be assigned before SetStandardWindowSettings and
		/// AddControlsAndCreateObjects run, because both reach their helpers, colors and the target
		/// bitmap through it.
		/// </summary>
		public ChangeDiggingWindowColor(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
		{
			this.InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Each dispose and unsubscribe is behind a null check, so this does not throw when the
		/// back button was never created. UseFulDisposeMethods.CloseAndDispose closes the form as
		/// the last step.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
			}
			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// The order matters: examp must exist before the first draw reads its level, and the draw
		/// must come before MouseUp is hooked.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				this.ButtonSettings();
				this.LabelSettings();
				// A new interface object is created here. DrawVariationCalibrationScale calls
				// GetLightLevel on it, so this assignment cannot move below the draw call.
				this.examp = new W0805HWInterface();
				this.DrawVariationCalibrationScale();
				// The handler is attached only after the first draw has set the panel location,
				// the track start and the track length. Before that the length is zero, and the
				// click formula would divide by it.
				this.PictureBox_ZalriViaForm.MouseUp += new MouseEventHandler(this.ChangeDiggingWindowColor_MouseUp);
			}
			catch (OutOfMemoryException ex)
			{
				// On OutOfMemoryException, two message boxes report it along with total managed
				// memory, then a full collection runs and waits for finalizers. After that the
				// whole method starts again from its first step, so ButtonSettings and
				// LabelSettings also run again.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				GC.Collect();
				GC.WaitForPendingFinalizers();
				ex.ToString();
				this.AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// The hit test uses inclusive bounds of the whole panel from the last draw, not just the
		/// track. A click in the panel's padding gives an offset outside the track. At unit scale,
		/// with start X 20 and length 310, a click at the left edge X 5 gives round(-15/310*255) =
		/// -12, and one at the right edge X 355 gives round(335/310*255) = 276.
		/// </summary>
		private void ChangeDiggingWindowColor_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.X >= this.pVariationCalibrationLocation.X && e.X <= this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width)
			{
				if (e.Y >= this.pVariationCalibrationLocation.Y && e.Y <= this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height)
				{
					// The click's offset from the inner line's start, as a fraction of the line
					// length, is scaled to 0..255; setBrightnesLevel clamps clicks beyond the line's
					// ends. For example, with a length of 310, a click 155 px past the start gives
					// 127.5, and Math.Round (round half to even) turns that into 128.
					this.examp.setBrightnesLevel((int)Math.Round((e.X - this.pVariationCalibrationStartLine.X) / (double)this.iVarianCalibrationLineLength * 255.0, 0));
				}
			}
			// The redraw runs on every MouseUp, inside or outside the panel, so the marker always
			// shows the level read back from the interface rather than the clicked position.
			this.DrawVariationCalibrationScale();
		}

		/// <summary>
		/// Rebuilds every pen and brush and recomputes all geometry on each call, then paints the
		/// background, the five-step frame, the track and the target marker. The geometry fields it
		/// sets are what the click handler reads.
		/// </summary>
		private void DrawVariationCalibrationScale()
		{
			this.fVarianCalibrationValue = this.examp.GetLightLevel();
			// Size 350x60 and location (5,305) pass through AdjustToScreenSize on each redraw. The
			// hit test in the click handler depends on these scaled values.
			this.VariationCalibrationSize = SizeAndLocationClass.AdjustToScreenSize(new Size(350, 60), false);
			this.TargetArrowBackGroundBrush = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 100, 151, 32));
			this.pVariationCalibrationLocation = SizeAndLocationClass.AdjustToScreenSize(new Point(5, 305), false);
			this.LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 25, 38, 9));
			this.LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 25, 38, 9));
			this.LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 25, 38, 9));
			this.LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 32, 49, 12));
			this.LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 77, 116, 28));
			this.LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 193, 213, 167));
			this.LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 193, 213, 167));
			this.LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 189, 211, 161));
			this.LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 173, 200, 139));
			this.LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 132, 172, 81));
			this.LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 25, 38, 9));
			this.LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 25, 38, 9));
			this.LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 25, 38, 9));
			this.LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 32, 49, 12));
			this.LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 77, 116, 28));
			this.LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 128, 170, 76));
			this.LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 133, 173, 82));
			this.LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 136, 175, 88));
			this.LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 135, 174, 85));
			this.LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 117, 162, 60));
			this.LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 25, 38, 9));
			this.LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 25, 38, 9));
			this.LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 33, 49, 12));
			this.LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 56, 85, 20));
			this.LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 86, 130, 31));

			// The fill is one pixel wider and taller than the panel, so it reaches the innermost
			// frame lines drawn at offset 1.
			this.Graphics_ZalriViaForm.FillRectangle(this.TargetArrowBackGroundBrush, this.pVariationCalibrationLocation.X, this.pVariationCalibrationLocation.Y, this.VariationCalibrationSize.Width + 1, this.VariationCalibrationSize.Height + 1);
			// Each side gets five lines, at offsets 5 down to 1 pixel outside the panel, outermost
			// first. Each line has its own pen, whose base RGB values ReturnColorAfterSettings
			// turns into a color for colorToSHow. The top base values are light and the bottom
			// ones dark, which gives the frame its shading.
			this.Graphics_ZalriViaForm.DrawLine(this.LevelOneTopTargetArrowPen, this.pVariationCalibrationLocation.X - 5, this.pVariationCalibrationLocation.Y - 5, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 5, this.pVariationCalibrationLocation.Y - 5);
			this.Graphics_ZalriViaForm.DrawLine(this.LevelTwoTopTargetArrowPen, this.pVariationCalibrationLocation.X - 4, this.pVariationCalibrationLocation.Y - 4, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 4, this.pVariationCalibrationLocation.Y - 4);
			this.Graphics_ZalriViaForm.DrawLine(this.LevelThreeTopTargetArrowPen, this.pVariationCalibrationLocation.X - 3, this.pVariationCalibrationLocation.Y - 3, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 3, this.pVariationCalibrationLocation.Y - 3);
			this.Graphics_ZalriViaForm.DrawLine(this.LevelFourTopTargetArrowPen, this.pVariationCalibrationLocation.X - 2, this.pVariationCalibrationLocation.Y - 2, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 2, this.pVariationCalibrationLocation.Y - 2);
			this.Graphics_ZalriViaForm.DrawLine(this.LevelFiveTopTargetArrowPen, this.pVariationCalibrationLocation.X - 1, this.pVariationCalibrationLocation.Y - 1, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 1, this.pVariationCalibrationLocation.Y - 1);

			this.Graphics_ZalriViaForm.DrawLine(this.LevelOneBottomTargetArrowPen, this.pVariationCalibrationLocation.X - 5, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 5, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 5, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 5);
			this.Graphics_ZalriViaForm.DrawLine(this.LevelTwoBottomTargetArrowPen, this.pVariationCalibrationLocation.X - 4, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 4, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 4, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 4);
			this.Graphics_ZalriViaForm.DrawLine(this.LevelThreeBottomTargetArrowPen, this.pVariationCalibrationLocation.X - 3, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 3, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 3, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 3);
			this.Graphics_ZalriViaForm.DrawLine(this.LevelFourBottomTargetArrowPen, this.pVariationCalibrationLocation.X - 2, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 2, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 2, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 2);
			this.Graphics_ZalriViaForm.DrawLine(this.LevelFiveBottomTargetArrowPen, this.pVariationCalibrationLocation.X - 1, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 1, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 1, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 1);

			// The vertical lines run from offset above to offset below the panel, so at each step
			// their ends meet the matching top and bottom lines.
			this.Graphics_ZalriViaForm.DrawLine(this.LevelOneRightTargetArrowPen, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 5, this.pVariationCalibrationLocation.Y - 5, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 5, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 5);
			this.Graphics_ZalriViaForm.DrawLine(this.LevelTwoRightTargetArrowPen, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 4, this.pVariationCalibrationLocation.Y - 4, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 4, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 4);
			this.Graphics_ZalriViaForm.DrawLine(this.LevelThreeRightTargetArrowPen, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 3, this.pVariationCalibrationLocation.Y - 3, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 3, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 3);
			this.Graphics_ZalriViaForm.DrawLine(this.LevelFourRightTargetArrowPen, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 2, this.pVariationCalibrationLocation.Y - 2, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 2, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 2);
			this.Graphics_ZalriViaForm.DrawLine(this.LevelFiveRightTargetArrowPen, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 1, this.pVariationCalibrationLocation.Y - 1, this.pVariationCalibrationLocation.X + this.VariationCalibrationSize.Width + 1, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 1);

			this.Graphics_ZalriViaForm.DrawLine(this.LevelOneLeftTargetArrowPen, this.pVariationCalibrationLocation.X - 5, this.pVariationCalibrationLocation.Y - 5, this.pVariationCalibrationLocation.X - 5, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 5);
			this.Graphics_ZalriViaForm.DrawLine(this.LevelTwoLeftTargetArrowPen, this.pVariationCalibrationLocation.X - 4, this.pVariationCalibrationLocation.Y - 4, this.pVariationCalibrationLocation.X - 4, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 4);
			this.Graphics_ZalriViaForm.DrawLine(this.LevelThreeLeftTargetArrowPen, this.pVariationCalibrationLocation.X - 3, this.pVariationCalibrationLocation.Y - 3, this.pVariationCalibrationLocation.X - 3, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 3);
			this.Graphics_ZalriViaForm.DrawLine(this.LevelFourLeftTargetArrowPen, this.pVariationCalibrationLocation.X - 2, this.pVariationCalibrationLocation.Y - 2, this.pVariationCalibrationLocation.X - 2, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 2);
			this.Graphics_ZalriViaForm.DrawLine(this.LevelFiveLeftTargetArrowPen, this.pVariationCalibrationLocation.X - 1, this.pVariationCalibrationLocation.Y - 1, this.pVariationCalibrationLocation.X - 1, this.pVariationCalibrationLocation.Y + this.VariationCalibrationSize.Height + 1);

			// The track starts 15 scaled pixels inside the panel's left edge at the panel's
			// vertical middle; with a height of 60 that is Y + 30. The length subtracts 40, which
			// leaves 15 pixels of padding on the left and 25 on the right.
			this.pVariationCalibrationStartLine.X = this.pVariationCalibrationLocation.X + SizeAndLocationClass.AdjustToScreenSize(15, false);
			this.pVariationCalibrationStartLine.Y = this.pVariationCalibrationLocation.Y + (int)Math.Round(this.VariationCalibrationSize.Height / 2.0, 0);
			this.iVarianCalibrationLineLength = this.VariationCalibrationSize.Width - SizeAndLocationClass.AdjustToScreenSize(40, false);
			// The marker X is the start plus length times level over 255, rounded. With length 310
			// and level 128, 310*128/255 = 155.61 rounds to 156, so a click 155 pixels along,
			// which gives 128, redraws the marker one pixel further right.
			this.iTargetWidth = this.pVariationCalibrationStartLine.X + (int)Math.Round((double)(this.iVarianCalibrationLineLength * this.fVarianCalibrationValue / this.fLengthVariationCalibrationScale), 0);
			// A 4-pixel pen in the track color is created on each redraw and used for the track
			// and both end ticks.
			Pen pen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 243, 241, 196), 4f);
			this.Graphics_ZalriViaForm.DrawLine(pen, this.pVariationCalibrationStartLine.X, this.pVariationCalibrationStartLine.Y, this.pVariationCalibrationStartLine.X + this.iVarianCalibrationLineLength, this.pVariationCalibrationStartLine.Y);
			// The end ticks reach 15 pixels above and below the track. This value is not passed
			// through AdjustToScreenSize, unlike the other sizes.
			this.Graphics_ZalriViaForm.DrawLine(pen, this.pVariationCalibrationStartLine.X, this.pVariationCalibrationStartLine.Y - 15, this.pVariationCalibrationStartLine.X, this.pVariationCalibrationStartLine.Y + 15);
			this.Graphics_ZalriViaForm.DrawLine(pen, this.pVariationCalibrationStartLine.X + this.iVarianCalibrationLineLength, this.pVariationCalibrationStartLine.Y - 15, this.pVariationCalibrationStartLine.X + this.iVarianCalibrationLineLength, this.pVariationCalibrationStartLine.Y + 15);
			// The marker box is 30x30 scaled pixels, centered on the marker X and the track Y. At
			// unit scale, X = marker - 15 and Y = track Y - 15.
			Rectangle rectangle = default(Rectangle);
			rectangle.Width = SizeAndLocationClass.AdjustToScreenSize(30, false);
			rectangle.Height = SizeAndLocationClass.AdjustToScreenSize(30, false);
			rectangle.X = this.iTargetWidth - (int)Math.Round(rectangle.Width / 2.0);
			rectangle.Y = this.pVariationCalibrationStartLine.Y - (int)Math.Round(rectangle.Height / 2.0, 0);
			// The color key uses the bitmap's top-left pixel as both the low and the high bound,
			// so pixels of exactly that color are left undrawn and the panel shows through.
			ImageAttributes imageAttributes = new ImageAttributes();
			imageAttributes.SetColorKey(this.mainMenuForm.TargetBitmap.GetPixel(0, 0), this.mainMenuForm.TargetBitmap.GetPixel(0, 0));
			// The whole source bitmap is scaled into the marker rectangle.
			this.Graphics_ZalriViaForm.DrawImage(this.mainMenuForm.TargetBitmap, rectangle, 0, 0, this.mainMenuForm.TargetBitmap.Width, this.mainMenuForm.TargetBitmap.Height, GraphicsUnit.Pixel, imageAttributes);
			// Refresh pushes what was drawn onto the graphics surface to the screen.
			this.PictureBox_ZalriViaForm.Refresh();
		}

		/// <summary>
		/// Draws the current machine mode at the form's Location plus the offsets from
		/// graphicParameters, then the heading. This runs once during setup, and redraws of the
		/// scale do not repeat it.
		/// </summary>
		private void LabelSettings()
		{
			this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
			this.mainMenuForm.gmc.drawStringMet.DrawHeadingNMEA(this.mainMenuForm.allTextStrings.Digging_ColorDiggingWindow, this.Graphics_ZalriViaForm);
		}

		/// <summary>
		/// The back button comes from the shared button helpers. Its Pressed handler is attached
		/// here and detached again in DisposeAndClose.
		/// </summary>
		private void ButtonSettings()
		{
			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
		}

		/// <summary>
		/// This form is disabled first, so it takes no more input while PreferenceForm is built.
		/// The new form is shown and activated before this one is disposed and closed.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;
            PreferenceForm preferenceForm = new PreferenceForm(this.mainMenuForm);
            preferenceForm.Visible = true;
			preferenceForm.Activate();
			this.DisposeAndClose();
		}

		/// <summary>
		/// Source and target of the level: each redraw reads it with GetLightLevel, and each click
		/// inside the panel writes it with setBrightnesLevel.
		/// </summary>
		private W0805HWInterface examp;
		private System.Drawing.SolidBrush TargetArrowBackGroundBrush;
		/// <summary>
		/// Panel location and size in scaled pixels, recomputed on every redraw and used by the
		/// click hit test.
		/// </summary>
		private System.Drawing.Point pVariationCalibrationLocation;
		private System.Drawing.Size VariationCalibrationSize;
		/// <summary>
		/// Frame pens, one per side and offset step, created anew on every redraw.
		/// </summary>
		private System.Drawing.Pen LevelOneTopTargetArrowPen;
		private System.Drawing.Pen LevelTwoTopTargetArrowPen;
		private System.Drawing.Pen LevelThreeTopTargetArrowPen;
		private System.Drawing.Pen LevelFourTopTargetArrowPen;
		private System.Drawing.Pen LevelFiveTopTargetArrowPen;
		private System.Drawing.Pen LevelOneBottomTargetArrowPen;
		private System.Drawing.Pen LevelTwoBottomTargetArrowPen;
		private System.Drawing.Pen LevelThreeBottomTargetArrowPen;
		private System.Drawing.Pen LevelFourBottomTargetArrowPen;
		private System.Drawing.Pen LevelFiveBottomTargetArrowPen;
		private System.Drawing.Pen LevelOneLeftTargetArrowPen;
		private System.Drawing.Pen LevelTwoLeftTargetArrowPen;
		private System.Drawing.Pen LevelThreeLeftTargetArrowPen;
		private System.Drawing.Pen LevelFourLeftTargetArrowPen;
		private System.Drawing.Pen LevelFiveLeftTargetArrowPen;
		private System.Drawing.Pen LevelOneRightTargetArrowPen;
		private System.Drawing.Pen LevelTwoRightTargetArrowPen;
		private System.Drawing.Pen LevelThreeRightTargetArrowPen;
		private System.Drawing.Pen LevelFourRightTargetArrowPen;
		private System.Drawing.Pen LevelFiveRightTargetArrowPen;
		/// <summary>
		/// Track start point, track length, marker X and the last level read are derived on each
		/// redraw. The click handler relies on the start point and length.
		/// </summary>
		private System.Drawing.Point pVariationCalibrationStartLine;
		private int iVarianCalibrationLineLength;
		private int iTargetWidth;
		private float fVarianCalibrationValue;

		/// <summary>
		/// Disposes the designer container when disposing is true and the container exists, then
		/// always defers to the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Uses DPI auto-scaling against a 96 dpi base with a client size of 638x455, and suspends
		/// layout until all properties are set.
		/// </summary>
		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			base.ClientSize = new Size(638, 455);
			this.Name = "DiggingToleranceForm";
			this.Text = "DiggingToleranceForm";
			base.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components = null;
	}
}
