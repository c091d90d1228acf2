/*
 * Shows a number pad for a length that is drawn with a "c" before the unit string, divides it by
 * 100 when the conversion button is pressed (the "c" is then dropped), and hands the result to a
 * calculator object owned by the form that opened this one. Each keypad handler changes the value
 * through the CalculatorText property, whose setter redraws the text bitmap, so the panel follows
 * every assignment made through it. A two-state panel mode decides whether the next key replaces
 * the whole value (shown highlighted) or edits it, and a tap on the panel flips that mode. Next
 * accepts the value only after conversion and only within the maximum. Next and Back both
 * re-enable the calling form and then dispose this one.
 */
#region Using

using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace TorlaLin.Forms.Calculators
{
	/// <summary>
	/// Draws its text panel into its own bitmap instead of using a text box. sText is the value
	/// being edited, bConverted records whether the divide-by-100 step has run, and callingForm and
	/// calculatorToWriteTo are the form to return to and the target of an accepted value.
	/// </summary>
	public class ConvertCentimeterToMeterCalculatorForm : ZalriViaForm
	{
		#region Attributes

		//  Labels and textboxes and PictureBoxes
		private readonly Graphics TextGraphics;
		/// <summary>
		/// TextGraphics draws into TextBitmap, and the bitmap is set as TextPictureBox's image
		/// after each redraw, so both must live as long as the form; DisposeAndClose releases them.
		/// </summary>
		private readonly Bitmap TextBitmap;

		//  Buttons
		private Controls.PictureBoxButton BackButton;
		private Controls.PictureBoxButton NextButton;
		private Controls.PictureBoxButton OneButton;
		private Controls.PictureBoxButton TwoButton;
		private Controls.PictureBoxButton ThreeButton;
		private Controls.PictureBoxButton FourButton;
		private Controls.PictureBoxButton FiveButton;
		private Controls.PictureBoxButton SixButton;
		private Controls.PictureBoxButton SevenButton;
		private Controls.PictureBoxButton EightButton;
		private Controls.PictureBoxButton NineButton;
		private Controls.PictureBoxButton ZeroButton;
		private Controls.PictureBoxButton CommaButton;
		private Controls.PictureBoxButton BackSpaceButton;
		private Controls.PictureBoxButton DividedButton;
		private Controls.PictureBoxButton RatioToPercentButton;

		//  Texts
		private string sText;

		private int iCalculatorTextBoxDistanceFromPanelSide;

		/// <summary>
		/// InFocus shows the value on a green background and makes the next key replace it;
		/// NotInFocus lets keys append or erase, and draws the unit suffix in grey after the value.
		/// </summary>
		private enum TextPanelMode
		{
			InFocus = 0,
			NotInFocus = 1
		};

		private TextPanelMode textPanelModeEnum;

		//  Brushes
		private readonly Brush TextBrush;
		/// <summary>
		/// ChosenTextBrush and ChosenBackGroundBrush paint the InFocus look;
		/// TextDisplayedNotWrittenBrush paints the grey suffix in NotInFocus.
		/// </summary>
		private readonly Brush ChosenTextBrush;
		private readonly Brush TextDisplayedNotWrittenBrush;
		private readonly Brush ChosenBackGroundBrush;

		//  Fonts
		private readonly Font TextFont;

		//  Colors
		private readonly Color TextBackGroundColor;

		//  Other
		private readonly ZalriViaForm callingForm;

		/// <summary>
		/// Receives CalculatorText only when Next accepts the value; Back leaves it untouched.
		/// </summary>
		private readonly ZalriVia.GraphicClasses.Calculator calculatorToWriteTo;

		/// <summary>
		/// Set to true only by RatioToPercentButton_Pressed and never cleared in this class, so the
		/// division happens at most once per form; it also drops the "c" from the drawn suffix and
		/// lets Next accept the value.
		/// </summary>
		private bool bConverted;
		/// <summary>
		/// Compared in NextButton_Pressed against the converted value, so 150000 typed becomes 1500
		/// after division and is rejected because 1500 &gt; 1000.
		/// </summary>
		private readonly float fMaximumValue;

		/// <summary>
		/// RemoveSign switches on this value and handles only Win32NT and WinCE; on NotSupportedOS,
		/// backspace in NotInFocus mode removes nothing.
		/// </summary>
		private enum enumTypeOfOperatingSystem
		{
			Win32NT,
			WinCE,
			NotSupportedOS
		}

		private enumTypeOfOperatingSystem TypeOfOperatingSystem;

		//  Panels
		private readonly PictureBox TextPictureBox;

		#endregion

		#region Constructerat

		/// <summary>
		/// The order here matters: mainMenuForm must be set before anything reads its parameters,
		/// and the font and brushes must exist before CalculatorText is first assigned, because
		/// that assignment redraws with them.
		/// </summary>
		public ConvertCentimeterToMeterCalculatorForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming,
			ZalriVia.GraphicClasses.Calculator calculatorIncoming)
		{
			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;

			iCalculatorTextBoxDistanceFromPanelSide = mainMenuForm.graphicParameters.CalculatorButtonDistanceFromSide;

			callingForm = zalriViaFormIncoming;
			calculatorToWriteTo = calculatorIncoming;

			// Set before any key can be pressed, because RemoveSign needs it to know which decimal
			// separator to treat specially.
			TypeOfOperatingSystem = DeterminTypeOfOperatingSystem();

			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			ButtonSettings();

			var textBitmapSize = new Size();
			// The picture box below takes the same size as this bitmap, so text drawn at (1,1)
			// lands inside the visible panel.
			textBitmapSize = mainMenuForm.gmc.calculatorMet.TextBitmapSize(this);

			TextBitmap = new Bitmap(textBitmapSize.Width, textBitmapSize.Height);

			TextGraphics = Graphics.FromImage(TextBitmap);

			TextPictureBox = new PictureBox();
			Controls.Add(TextPictureBox);

			TextPictureBox.Size = TextBitmap.Size;
			TextPictureBox.Location = mainMenuForm.gmc.calculatorMet.CalcPanelLocation(this, false);

			TextPictureBox.MouseUp += TextPictureBox_MouseUp;

			TextFont = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(
				DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_40f);

			TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
			TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;

			ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
			TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(162, 162, 162));
			ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);

			// Draws the heading onto the form's own surface, in the text box's background colour.
			Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Navigation_Calculator,
				ZalriVia.SizeAndLocationClass.AdjustToScreenSize(
					DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_30f),
				new SolidBrush(TextBackGroundColor), mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f);

			fMaximumValue = 1000;

			BringToFront();
			TextPictureBox.BringToFront();

			// Assigning through the property draws the empty value once, in the default mode
			// InFocus (value 0).
			CalculatorText = "";
			// This is true right after the assignment above; SetRightTextWhenNone writes the field
			// directly, so no redraw follows and sText holds "0" while the panel still shows the
			// empty drawing.
			if (sText.Length == 0)
			{
				SetRightTextWhenNone();
			}

			// InFocus makes the first key press replace the initial "0" rather than append to it.
			textPanelModeEnum = TextPanelMode.InFocus;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Every write redraws the panel; only a direct write to sText, as in SetRightTextWhenNone,
		/// skips the redraw.
		/// </summary>
		public string CalculatorText
		{
			get { return sText; }
			set
			{
				sText = value;
				DrawTextLabel();
			}
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Toggles the mode and redraws at once, so the highlight appears or disappears with the
		/// tap.
		/// </summary>
		private void TextPictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					break;
				case TextPanelMode.NotInFocus:
					textPanelModeEnum = TextPanelMode.InFocus;
					break;
			}

			DrawTextLabel();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Clears the bitmap before each draw because text is painted over whatever the bitmap
		/// already holds. InFocus paints an inset green rectangle with white text and suffix;
		/// NotInFocus paints the value in the foreground colour and the suffix in grey just after
		/// it. Reassigning Image makes the box show the new bitmap.
		/// </summary>
		private void DrawTextLabel()
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:

					TextGraphics.Clear(TextBackGroundColor);
					// The rectangle starts at (5,5) and is 10 pixels narrower and shorter than the
					// bitmap, leaving a 5-pixel border in the background colour.
					TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5,
						TextBitmap.Width - 10, TextBitmap.Height - 10);

					TextGraphics.DrawString(sText, TextFont, ChosenTextBrush, 1f, 1f);

					if (bConverted)
					{
						TextGraphics.DrawString(sText + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
							TextFont,
							ChosenTextBrush, 1f, 1f);
					}
					else
					{
						TextGraphics.DrawString(sText + "c" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
							TextFont, ChosenTextBrush, 1f, 1f);
					}

					TextPictureBox.Image = TextBitmap;

					break;

				case TextPanelMode.NotInFocus:

					TextGraphics.Clear(TextBackGroundColor);

					TextGraphics.DrawString(sText, TextFont, TextBrush, 1f, 1f);

					if (bConverted)
					{
						// The suffix's x position is the measured width of the value, so it starts
						// where the typed digits end and moves as they grow.
						TextGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont,
							TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1f);
					}
					else
					{
						TextGraphics.DrawString("c" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont,
							TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1f);
					}

					TextPictureBox.Image = TextBitmap;

					break;
			}
		}

		private void SetRightTextWhenNone()
		{
			sText = "0";
		}

		/// <summary>
		/// Writes TypeOfOperatingSystem as a side effect and also returns it; the constructor
		/// stores the return value into the same field.
		/// </summary>
		private enumTypeOfOperatingSystem DeterminTypeOfOperatingSystem()
		{
			switch (Environment.OSVersion.Platform)
			{
				case PlatformID.WinCE:
					TypeOfOperatingSystem = enumTypeOfOperatingSystem.WinCE;
					break;

				case PlatformID.Win32NT:
					TypeOfOperatingSystem = enumTypeOfOperatingSystem.Win32NT;
					break;

				case PlatformID.Win32S:
					TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS;
					break;

				case PlatformID.Win32Windows:
					TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS;
					break;

				default:
					TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS;
					break;
			}

			return TypeOfOperatingSystem;
		}

		/// <summary>
		/// Each button comes from the shared button factory and gets its handler here;
		/// DisposeAndClose detaches the same handlers, so a new button needs lines in both places.
		/// </summary>
		private void ButtonSettings()
		{
			BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);

			BackButton.Pressed += BackButton_Pressed;

			var nextButtonLocation = new Point(Location.X
											   + mainMenuForm.graphicParameters.MenuWindowSizeGet.Width
											   - mainMenuForm.graphicParameters.CalculatorPanelDistanceFromSide
											   - mainMenuForm.graphicParameters.CalculatorButtonWidth * 4
											   - mainMenuForm.graphicParameters.CalculatorButtonHorizontalDistanceBeetweenButtons* 3,
				Location.Y
				+ mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
				+ mainMenuForm.graphicParameters.FormTrackingLabelHeight
				+ mainMenuForm.graphicParameters.CalculatorPanelDistanceFromFormTrackingLabel);

			NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
			NextButton.Pressed += NextButton_Pressed;

			OneButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false,
				ButtonSettingsMethods.CalculatorButtonType.One);
			OneButton.Pressed += OneButton_Pressed;

			TwoButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false,
				ButtonSettingsMethods.CalculatorButtonType.Two);
			TwoButton.Pressed += TwoButton_Pressed;

			ThreeButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false,
				ButtonSettingsMethods.CalculatorButtonType.Three);
			ThreeButton.Pressed += ThreeButton_Pressed;

			FourButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false,
				ButtonSettingsMethods.CalculatorButtonType.Four);
			FourButton.Pressed += FourButton_Pressed;

			FiveButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false,
				ButtonSettingsMethods.CalculatorButtonType.Five);
			FiveButton.Pressed += FiveButton_Pressed;

			SixButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false,
				ButtonSettingsMethods.CalculatorButtonType.Six);
			SixButton.Pressed += SixButton_Pressed;

			SevenButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false,
				ButtonSettingsMethods.CalculatorButtonType.Seven);
			SevenButton.Pressed += SevenButton_Pressed;

			EightButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false,
				ButtonSettingsMethods.CalculatorButtonType.Eight);
			EightButton.Pressed += EightButton_Pressed;

			NineButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false,
				ButtonSettingsMethods.CalculatorButtonType.Nine);
			NineButton.Pressed += NineButton_Pressed;

			ZeroButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false,
				ButtonSettingsMethods.CalculatorButtonType.Zero);
			ZeroButton.Pressed += ZeroButton_Pressed;

			CommaButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false,
				ButtonSettingsMethods.CalculatorButtonType.Comma);
			CommaButton.Pressed += CommaButton_Pressed;

			BackSpaceButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false,
				ButtonSettingsMethods.CalculatorButtonType.BackSpace);
			BackSpaceButton.Pressed += BackSpaceButton_Pressed;

			DividedButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false,
				ButtonSettingsMethods.CalculatorButtonType.DividedButton);
			DividedButton.Pressed += DividedButton_Pressed;

			RatioToPercentButton = mainMenuForm.gmc.buttonMet.GetRatioToPercentButton(mainMenuForm, this,
				ButtonSettingsMethods.TypeOfRatioToPercentButton.cmtom);
			RatioToPercentButton.Pressed += RatioToPercentButton_Pressed;

			// DividedButton is created and wired but hidden, so the keypad offers no ':' key.
			DividedButton.Visible = false;
		}

		/// <summary>
		/// Returns true only for non-empty text that Convert.ToSingle parses under the current
		/// culture; the parsed value is discarded, and NextButton_Pressed parses it again. Both
		/// failure paths show the same not-valid message.
		/// </summary>
		private bool OKToGoToCalc()
		{
			if (CalculatorText.Length > 0)
			{
				try
				{
					var somethingIsNotNumber = Convert.ToSingle(CalculatorText);
					return true;
				}
				catch
				{
					new TellThingsHaveBeenChosenForm(this, mainMenuForm,
						mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart,
						mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart)
						{Visible = true}.Activate();

					return false;
				}
			}
			else
			{
				TellNumberNotValid();
				return false;
			}
		}

		private void TellNumberNotValid()
		{
			new TellThingsHaveBeenChosenForm(this, mainMenuForm,
				mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart,
				mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart)
				{Visible = true }.Activate();
		}

		/// <summary>
		/// True only when a ':' or '-' is present and the part after it holds a '.' or ',';
		/// "3.5-2.1" splits to "3.5" and "2.1", giving true. Empty text passes the first check but
		/// splits to one empty part, giving false.
		/// </summary>
		private bool CommainLastPart()
		{
			bool bCommainLast = false;

			if (PlussMinusInTextBox())
			{
				var seperator = new char[] {':', '-'};    //  These are the delimiters 
				var words = CalculatorText.Split(seperator);

				if (words.Length > 1 && CommaOrDotInText(words[1]))
				{
					bCommainLast = true;
				}

				return bCommainLast;
			}

			return bCommainLast;
		}

		/// <summary>
		/// Removes the last character, but when that character is the platform's decimal separator
		/// (',' on Win32NT, '.' on WinCE) it also removes the character before it, so "12," becomes
		/// "1". Empty text and unsupported platforms leave the value unchanged.
		/// </summary>
		public void RemoveSign()
		{
			if (CalculatorText.Length > 0)
			{
				switch (TypeOfOperatingSystem)
				{
					case enumTypeOfOperatingSystem.Win32NT:
						if (CalculatorText.Substring(CalculatorText.Length - 1, 1) == ",")
						{
							// A lone separator has no character before it, so only one character
							// is removed.
							if (CalculatorText.Length >= 2)
							{
								CalculatorText = CalculatorText.Remove(CalculatorText.Length - 2, 2);
							}
							else
							{
								CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
							}
						}
						else
						{
							CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
						}

						break;

					case enumTypeOfOperatingSystem.WinCE:
						if (CalculatorText.Substring(CalculatorText.Length - 1, 1) == ".")
						{
							if (CalculatorText.Length >= 2)
							{
								CalculatorText = CalculatorText.Remove(CalculatorText.Length - 2, 2);
							}
							else
							{
								CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
							}
						}
						else
						{
							CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
						}

						break;
				}
			}
		}

		/// <summary>
		/// Detaches every handler wired in the constructor and ButtonSettings, releases the drawing
		/// objects, buttons and picture boxes, and then closes the form. Next and Back call it only
		/// after restoring the calling form, and nothing should use this form afterwards.
		/// </summary>
		public override void DisposeAndClose()
		{
			TextGraphics?.Dispose();
			TextBitmap?.Dispose();
			NextButton?.Dispose();
			TextBrush?.Dispose();
			TextPictureBox?.Dispose();
			ChosenTextBrush?.Dispose();
			TextDisplayedNotWrittenBrush?.Dispose();
			ChosenBackGroundBrush?.Dispose();
			OneButton?.Dispose();
			RatioToPercentButton?.Dispose();
			TwoButton?.Dispose();
			ThreeButton?.Dispose();
			FourButton?.Dispose();
			FiveButton?.Dispose();
			SixButton?.Dispose();
			SevenButton?.Dispose();
			EightButton?.Dispose();
			NineButton?.Dispose();
			ZeroButton?.Dispose();
			CommaButton?.Dispose();
			BackSpaceButton?.Dispose();
			DividedButton?.Dispose();
			BackButton?.Dispose();
		    PictureBox_ZalriViaForm?.Dispose();

            if (TextPictureBox != null)
			{
				TextPictureBox.MouseUp -= TextPictureBox_MouseUp;
			}
			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			if (NextButton != null)
			{
				NextButton.Pressed -= NextButton_Pressed;
			}
			if (OneButton != null)
			{
				OneButton.Pressed -= OneButton_Pressed;
			}
			if (TwoButton != null)
			{
				TwoButton.Pressed -= TwoButton_Pressed;
			}
			if (ThreeButton != null)
			{
				ThreeButton.Pressed -= ThreeButton_Pressed;
			}
			if (FourButton != null)
			{
				FourButton.Pressed -= FourButton_Pressed;
			}
			if (FiveButton != null)
			{
				FiveButton.Pressed -= FiveButton_Pressed;
			}
			if (SixButton != null)
			{
				SixButton.Pressed -= SixButton_Pressed;
			}
			if (SevenButton != null)
			{
				SevenButton.Pressed -= SevenButton_Pressed;
			}
			if (EightButton != null)
			{
				EightButton.Pressed -= EightButton_Pressed;
			}
			if (NineButton != null)
			{
				NineButton.Pressed -= NineButton_Pressed;
			}
			if (ZeroButton != null)
			{
				ZeroButton.Pressed -= ZeroButton_Pressed;
			}
			if (CommaButton != null)
			{
				CommaButton.Pressed -= CommaButton_Pressed;
			}
			if (BackSpaceButton != null)
			{
				BackSpaceButton.Pressed -= BackSpaceButton_Pressed;
			}
			if (DividedButton != null)
			{
				DividedButton.Pressed -= DividedButton_Pressed;
			}
			if (RatioToPercentButton != null)
			{
				RatioToPercentButton.Pressed -= RatioToPercentButton_Pressed;
			}

			TextGraphics?.Dispose();
			TextBitmap?.Dispose();
			NextButton?.Dispose();
			TextBrush?.Dispose();
			TextPictureBox?.Dispose();
			ChosenTextBrush?.Dispose();
			TextDisplayedNotWrittenBrush?.Dispose();
			ChosenBackGroundBrush?.Dispose();
			OneButton?.Dispose();
			TwoButton?.Dispose();
			ThreeButton?.Dispose();
			FourButton?.Dispose();
			FiveButton?.Dispose();
			SixButton?.Dispose();
			SevenButton?.Dispose();
			EightButton?.Dispose();
			NineButton?.Dispose();
			ZeroButton?.Dispose();
			CommaButton?.Dispose();
			BackSpaceButton?.Dispose();
			DividedButton?.Dispose();
			BackButton?.Dispose();
			RatioToPercentButton?.Dispose();
			PictureBox_ZalriViaForm?.Dispose();

            // This is the final step; every handler is already detached by this point.
            UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Gate for digits appended in NotInFocus mode. With ':' or '-' present, only the part
		/// after it is checked. If that part has a separator, a digit is allowed only while nothing
		/// follows the separator, so "3." accepts a digit and "3.5" does not, which allows one
		/// decimal digit. With no separator, any number of integer digits is allowed.
		/// </summary>
		private bool OKToWrite()
		{
			string[] delimiter;

			string interestingPart = CalculatorText;

			if (interestingPart.Length == 0)
			{
				return true;
			}

			if (PlussMinusInTextBox())
			{
				char[] seperator = {':', '-'};
				delimiter = CalculatorText.Split(seperator);
				if (delimiter.Length > 0)
				{
					// Splitting text that contains a separator gives at least two parts, so index
					// 1 exists: "5-" gives "5" and "".
					interestingPart = delimiter[1];
				}
			}

			if (CommaOrDotInText(interestingPart))
			{
				char[] seperator = {'.', ','};
				delimiter = interestingPart.Split(seperator);

				if (delimiter.Length > 1)
				{
					if (delimiter[delimiter.Length - 1].Length < 1)
					{
						return true;
					}

					return false;
				}

				if (delimiter[0].Length >= 2)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Disables the form while checking. An unconverted value re-enables the form and writes
		/// nothing, so the conversion button must be pressed first; a converted value above
		/// fMaximumValue brings up the too-big message instead.
		/// </summary>
		private void NextButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;

			if (OKToGoToCalc())
			{
				if (bConverted)
				{
					var somethingIsNotNumber = Convert.ToSingle(CalculatorText);
					if (somethingIsNotNumber > fMaximumValue)
					{
						new TellThingsHaveBeenChosenForm(this, mainMenuForm,
							mainMenuForm.allTextStrings.Navigation_TooBigFirstPart,
							mainMenuForm.allTextStrings.Navigation_TooBigSecondPart)
							{Visible = true}.Activate();

						return;
					}

					// The converted text is copied as it stands, in the current culture's number
					// format, and the calling form is shown and enabled before this form is
					// disposed.
					calculatorToWriteTo.Text = CalculatorText;

					callingForm.Visible = true;
					callingForm.Enabled = true;

					DisposeAndClose();
				}
				else
				{
					Enabled = true;
				}
			}
		}

		/// <summary>
		/// Inserts '.' on every platform. InFocus replaces the value with "."; NotInFocus appends
		/// only when the value has no separator yet, or when the part after ':' or '-' has none, so
		/// "3.5-2" becomes "3.5-2.".
		/// </summary>
		private void CommaButton_Pressed(object sender, EventArgs e)
		{

			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = ".";
					break;
				case TextPanelMode.NotInFocus:

					if (!CommaOrDotInText(CalculatorText))
					{
						CalculatorText += ".";
					}
					else if (PlussMinusInTextBox())
					{
						if (!CommainLastPart())
						{
							CalculatorText += ".";
						}
					}
					break;
			}
		}

		/// <summary>
		/// Stops at the first '.' or ','; an empty string returns false.
		/// </summary>
		public bool CommaOrDotInText(string sIncoming)
		{
			bool bCommaExists = false;

			for (int iPointer = 0; iPointer < sIncoming.Length; iPointer++)
			{
				if (sIncoming.Substring(iPointer, 1) == "," || sIncoming.Substring(iPointer, 1) == ".")
				{
					bCommaExists = true;
					break;
				}
			}

			return bCommaExists;
		}

		/// <summary>
		/// Also returns true for empty text, so callers that use it as a guard treat an empty value
		/// like one that already holds an operator, and DividedButton_Pressed adds nothing to empty
		/// text.
		/// </summary>
		public bool PlussMinusInTextBox()
		{
			bool bPlusMinusExists = false;

			char[] passande = CalculatorText.ToCharArray();

			for (int cPointer = 0; cPointer < passande.Length; cPointer++)
			{
				if (passande[cPointer] == ':' || passande[cPointer] == '-')
				{
					bPlusMinusExists = true;
					break;
				}
			}

			if (CalculatorText.Length == 0)
			{
				bPlusMinusExists = true;
			}

			return bPlusMinusExists;
		}

		/// <summary>
		/// Same scan as PlussMinusInTextBox but for ':' only; empty text again counts as found.
		/// </summary>
		public bool DivideInTextBox()
		{
			bool bPlusInExists = false;

			char[] passande = CalculatorText.ToCharArray();

			foreach (char t in passande)
			{
				if (t == ':')
				{
					bPlusInExists = true;
					break;
				}
			}

			if (CalculatorText.Length == 0)
			{
				bPlusInExists = true;
			}

			return bPlusInExists;
		}

		/// <summary>
		/// Same scan for '-' only, with empty text counted as found.
		/// </summary>
		public bool MinusInTextBox()
		{
			bool bMinusInExists = false;

			char[] passande = CalculatorText.ToCharArray();

			foreach (char t in passande)
			{
				if (t == '-')
				{
					bMinusInExists = true;
					break;
				}
			}

			if (CalculatorText.Length == 0)
			{
				bMinusInExists = true;
			}

			return bMinusInExists;
		}

		/// <summary>
		/// InFocus clears the whole highlighted value and leaves focus mode; NotInFocus erases
		/// through RemoveSign.
		/// </summary>
		private void BackSpaceButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "";
					break;
				case TextPanelMode.NotInFocus:
					RemoveSign();
					break;
			}
		}

		/// <summary>
		/// Restores and activates the calling form without touching calculatorToWriteTo, so a
		/// cancelled entry leaves the target value as it was.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			callingForm.Visible = true;
			callingForm.Activate();
			callingForm.Enabled = true;
			DisposeAndClose();
		}

		/// <summary>
		/// Adds ':' only to non-empty text with no ':' or '-' yet, so the text holds at most one
		/// operator.
		/// </summary>
		private void DividedButton_Pressed(object sender, EventArgs e)
		{
			if (!PlussMinusInTextBox())
			{
				switch (textPanelModeEnum)
				{
					case TextPanelMode.InFocus:
						textPanelModeEnum = TextPanelMode.NotInFocus;
						CalculatorText = ":";
						break;
					case TextPanelMode.NotInFocus:
						CalculatorText += ":";
						break;
				}
			}
		}

		/// <summary>
		/// Same rule as DividedButton_Pressed, adding '-' instead.
		/// </summary>
		private void MinusButton_Pressed(object sender, EventArgs e)
		{
			if (!PlussMinusInTextBox())
			{
				switch (textPanelModeEnum)
				{
					case TextPanelMode.InFocus:
						textPanelModeEnum = TextPanelMode.NotInFocus;
						CalculatorText = "-";
						break;
					case TextPanelMode.NotInFocus:
						CalculatorText += "-";
						break;
				}
			}
		}

		/// <summary>
		/// Splits at the operator, parses both sides and rounds the result to three decimals. A
		/// parse failure is swallowed and leaves the text unchanged, and Enabled is restored
		/// because the catch absorbs the exception.
		/// </summary>
		private void EqualsButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;

			float FirstValue = 0;
			float SecondValue = 0;

			if (CalculatorText.Length > 0)
			{
				var seperator = new char[] {':', '-'};    //  These are the delimiters 
				var words = CalculatorText.Split(seperator);
				if (words.Length > 1)
				{
					try
					{
						FirstValue = Convert.ToSingle(words[0]);
						SecondValue = Convert.ToSingle(words[1]);

						if (DivideInTextBox())
						{
							CalculatorText = Convert.ToString(Math.Round(FirstValue + SecondValue, 3));
						}
						else
						{
							CalculatorText = Convert.ToString(Math.Round(FirstValue - SecondValue, 3));
						}
					}
					catch
					{
					}
				}
			}

			Enabled = true;
		}

		private void ZeroButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "0";
					break;
				case TextPanelMode.NotInFocus:
					if (OKToWrite())
					{
						CalculatorText += "0";
					}
					break;
			}
		}

		private void NineButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "9";
					break;
				case TextPanelMode.NotInFocus:
					if (OKToWrite())
					{
						CalculatorText += "9";
					}
					break;
			}
		}

		private void EightButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "8";
					break;
				case TextPanelMode.NotInFocus:
					if (OKToWrite())
					{
						CalculatorText += "8";
					}
					break;
			}
		}

		private void SevenButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "7";
					break;
				case TextPanelMode.NotInFocus:
					if (OKToWrite())
					{
						CalculatorText += "7";
					}
					break;
			}
		}

		private void SixButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "6";
					break;
				case TextPanelMode.NotInFocus:
					if (OKToWrite())
					{
						CalculatorText += "6";
					}
					break;
			}
		}

		private void FiveButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "5";
					break;
				case TextPanelMode.NotInFocus:
					if (OKToWrite())
					{
						CalculatorText += "5";
					}
					break;
			}
		}

		private void FourButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "4";
					break;
				case TextPanelMode.NotInFocus:
					if (OKToWrite())
					{
						CalculatorText += "4";
					}
					break;
			}
		}

		private void ThreeButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "3";
					break;
				case TextPanelMode.NotInFocus:
					if (OKToWrite())
					{
						CalculatorText += "3";
					}
					break;
			}
		}

		private void TwoButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "2";
					break;
				case TextPanelMode.NotInFocus:
					if (OKToWrite())
					{
						CalculatorText += "2";
					}
					break;
			}
		}

		private void OneButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "1";
					break;
				case TextPanelMode.NotInFocus:
					if (OKToWrite())
					{
						CalculatorText += "1";
					}
					break;
			}
		}

		/// <summary>
		/// The first successful press divides by 100 and rounds to three decimals: "250" becomes
		/// 2.5, and "1234.56" becomes 12.346. bConverted is set before CalculatorText, so the
		/// redraw from the setter already shows the suffix without "c". Later presses do nothing.
		/// Text that fails to parse, such as "" or ".", brings up the not-valid message and leaves
		/// bConverted false.
		/// </summary>
		private void RatioToPercentButton_Pressed(object sender, EventArgs e)
		{
			try
			{
				if (!bConverted)
				{
					var convertedValue = Math.Round(Convert.ToSingle(CalculatorText) / 100, 3);
					bConverted = true;
					CalculatorText = Convert.ToString(convertedValue);
				}
			}
			catch
			{
				new TellThingsHaveBeenChosenForm(this, mainMenuForm,
					mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart,
					mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart)
					{Visible = true}.Activate();
			}
		}

		/// <summary>
		/// Turns an angle in degrees into a percent slope, 100 × tan(angle × π / 180), rounded to
		/// two decimals: 45 gives 100 and 30 gives 57.74.
		/// </summary>
		private void DegToPercentButton_Pressed(object sender, EventArgs e)
		{
			try
			{
				CalculatorText = Convert.ToString(
					Math.Round((100.0)*(Math.Tan(Math.PI*Convert.ToDouble(CalculatorText)/180.0)), 2));
			}
			catch
			{
				new TellThingsHaveBeenChosenForm(this, mainMenuForm,
					mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart,
					mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart)
					{Visible = true}.Activate();
			}
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Container for designer-created components, released by Dispose below when it exists.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Standard form disposal: releases the component container when disposing and it was
		/// created, then lets the base form dispose itself.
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
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CalculatorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "CalculatorForm";
			this.Text = "CalculatorForm";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
