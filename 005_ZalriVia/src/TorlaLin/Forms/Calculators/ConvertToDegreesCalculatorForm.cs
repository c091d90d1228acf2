/*
 * Shows a keypad form for typing one number, optionally as a ratio "a:b", converting ratios or
 * percentages to degrees, and writing the accepted result back into a Calculator control of the
 * calling form. Digit, separator, backspace and divide keys edit CalculatorText, whose setter
 * redraws an offscreen bitmap shown in a picture box, so each edit appears at once. A two-state
 * focus flag decides whether the next key replaces the whole text (focused, drawn on green) or
 * appends to it; the form starts focused, and an edit made while focused also drops focus. The
 * save button parses and range-checks the text before handing it to the Calculator and re-showing
 * the calling form. Both the save and cancel paths end in DisposeAndClose, which unsubscribes the
 * handlers and releases the drawing objects and buttons.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Controls;
using ZalriVia.GraphicClasses;

namespace TorlaLin.Forms.Calculators
{
	/// <summary>
	/// Derives from ZalriViaForm; mainMenuForm, Graphics_ZalriViaForm and PictureBox_ZalriViaForm
	/// are used here without being declared in this class.
	/// </summary>
	public class ConvertToDegreesCalculatorForm : ZalriViaForm
	{
		#region iVariables

		/// <summary>
		/// Backing store of CalculatorText; it is assigned only in the property setter, so every
		/// change goes through a redraw.
		/// </summary>
		string sText;

		/// <summary>
		/// TextGraphics draws into TextBitmap, which is assigned as TextPictureBox's image again
		/// after every redraw.
		/// </summary>
		Graphics TextGraphics;
		Bitmap TextBitmap;

		/// <summary>
		/// Upper limit checked by NextButton_Pressed; only values strictly greater are refused, so
		/// the limit itself is accepted.
		/// </summary>
		float fMaximumValue;

		/// <summary>
		/// When set, OKToGoToCalc refuses a parsed value below zero; zero itself passes.
		/// </summary>
		bool bMustBePositive;

		#endregion

		#region Enums

		/// <summary>
		/// InFocus means the text is highlighted and the next edit replaces it; NotInFocus means
		/// edits append to or trim the existing text.
		/// </summary>
		private enum TextPanelMode { InFocus, NotInFocus };

		#endregion

		// integers
		int iCalculatorTextBoxDistanceFromPanelSide;

		#region MenuControls

		/// <summary>
		/// Starts as InFocus, the enum's first value and so the field's default, which is why the
		/// empty text is first drawn highlighted and the first key replaces it.
		/// </summary>
		TextPanelMode textPanelModeEnum;

		/// <summary>
		/// Save button; its handler validates the text and writes it to the target Calculator.
		/// </summary>
		PictureBoxButton NextButton;

		/// <summary>
		/// Text color used when unfocused; the matching background color is also the clear color in
		/// both modes and the brush color of the heading.
		/// </summary>
		Brush TextBrush;
		Color TextBackGroundColor;
		PictureBox TextPictureBox;
		Font TextFont;
		/// <summary>
		/// Used together with ChosenBackGroundBrush for the focused look: white text on a green
		/// rectangle.
		/// </summary>
		Brush ChosenTextBrush;
		Brush TextDisplayedNotWrittenBrush;
		Brush ChosenBackGroundBrush;

		/// <summary>
		/// Keypad buttons created in ButtonSettings; each one's Pressed handler is removed and the
		/// button disposed in DisposeAndClose.
		/// </summary>
		private PictureBoxButton OneButton;
		private PictureBoxButton TwoButton;
		private PictureBoxButton ThreeButton;
		private PictureBoxButton FourButton;
		private PictureBoxButton FiveButton;
		private PictureBoxButton SixButton;
		private PictureBoxButton SevenButton;
		private PictureBoxButton EightButton;
		private PictureBoxButton NineButton;
		private PictureBoxButton ZeroButton;
		/// <summary>
		/// Inserts '.', not ','; see CommaButton_Pressed.
		/// </summary>
		private PictureBoxButton CommaButton;
		private PictureBoxButton BackSpaceButton;
		private PictureBoxButton DividedButton;
		private PictureBoxButton BackButton;
		/// <summary>
		/// Converts "a:b" text to an angle in degrees.
		/// </summary>
		private PictureBoxButton RatioToDegreesButton;
		/// <summary>
		/// Converts a percentage grade to an angle in degrees.
		/// </summary>
		private PictureBoxButton PercentToDegButton;

		#endregion

		/// <summary>
		/// Chosen by the caller to set fMaximumValue in the constructor; both members lead to the
		/// same limit of 1000.
		/// </summary>
		[System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
		public enum TypeOfValue { TrenchSideGrade, Direction };

		#region enumTypeOfOperatingSystem

		/// <summary>
		/// Only Win32NT and WinCE give RemoveSign any effect; NotSupportedOS makes an unfocused
		/// backspace do nothing.
		/// </summary>
		private enum enumTypeOfOperatingSystem
		{
			Win32NT,
			WinCE,
			NotSupportedOS
		}

		#endregion

		/// <summary>
		/// Set once in the constructor, before any key handler can run, and read by RemoveSign to
		/// pick which trailing separator it treats specially.
		/// </summary>
		private enumTypeOfOperatingSystem TypeOfOperatingSystem;
		/// <summary>
		/// Form that is re-shown, re-enabled and activated when this one closes by save or cancel.
		/// </summary>
		ZalriViaForm callingForm;
		/// <summary>
		/// Receives the accepted text on save; it is left untouched on cancel.
		/// </summary>
		Calculator calculatorToWriteTo;

		#region ConvertToDegreesCalculatorForm

		/// <summary>
		/// Order matters: mainMenuForm must be set before anything reads its graphic parameters or
		/// factories, and the bitmap, font and brushes must exist before the final CalculatorText
		/// assignment, whose setter draws.
		/// </summary>
		public ConvertToDegreesCalculatorForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, Calculator calculatorIncoming, bool bMustBePositiveIncoming, TypeOfValue typeOfValueIncoming)
		{
			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			iCalculatorTextBoxDistanceFromPanelSide = mainMenuForm.graphicParameters.CalculatorButtonDistanceFromSide;

			bMustBePositive = bMustBePositiveIncoming;

			callingForm = zalriViaFormIncoming;
			calculatorToWriteTo = calculatorIncoming;

			// finds out what type of operating system is used
			TypeOfOperatingSystem = DeterminTypeOfOperatingSystem();

			// setting the location of this form
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			// Creates every keypad and navigation button and subscribes its Pressed handler;
			// DisposeAndClose later unsubscribes the same set.
			ButtonSettings();

			#region TextBox

			Size StringSize = new Size();

			// The text area's size comes from the shared calculator methods; the bitmap, and
			// through it the picture box, take exactly this size.
			StringSize = mainMenuForm.gmc.calculatorMet.TextBitmapSize(this);

			TextBitmap = new Bitmap(StringSize.Width, StringSize.Height);
			TextGraphics = Graphics.FromImage(TextBitmap);

			TextPictureBox = new PictureBox();
			Controls.Add(TextPictureBox);

			TextPictureBox.Size = TextBitmap.Size;
			// Placed by the same shared calculator methods that sized the bitmap, so the box lines
			// up with the calculator layout.
			TextPictureBox.Location = mainMenuForm.gmc.calculatorMet.CalcPanelLocation(this, false);

			// subscribing
			TextPictureBox.MouseUp += new MouseEventHandler(TextPictureBox_MouseUp);

			// The font is scaled to the screen size so the entered number fits the scaled text
			// box.
			TextFont = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_40f);

			TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
			TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;

			// define brushes
			ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);

			// Gray text to be used when a textbox is not in focus, text not written yet
			TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(162, 162, 162));

			// Green background showing that the text is chosen
			ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);

			#endregion

			#region Paint Method

			// Text Tells what you are going to calculate
			Graphics_ZalriViaForm.DrawString(
				mainMenuForm.allTextStrings.Navigation_Calculator,
				ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_30f),
				new SolidBrush(TextBackGroundColor),
				mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
				40);

			#endregion

			#region BringToFront

			this.BringToFront();

			// In WinForms z-order, controls added later sit behind earlier ones, so the text
			// picture box is raised explicitly to stay visible.
			TextPictureBox.BringToFront();

			#endregion

			// setting the maximum value, accepted
			switch (typeOfValueIncoming)
			{
				// Both kinds give the same limit of 1000, e.g. "999.99" and "1000" pass the save
				// check while "1000.01" does not.
				case TypeOfValue.TrenchSideGrade: { fMaximumValue = 1000; break; }
				case TypeOfValue.Direction: { fMaximumValue = 1000; break; }
			}

			// Assigning through the property draws the empty, highlighted text box for the first
			// time; it must stay after the drawing objects above are created.
			CalculatorText = "";

		}

		// Click on the displayed TExtPicture
		private void TextPictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			// Clicking the text box only toggles focus and redraws; the text is kept, so clicking
			// a focused box lets the next digit append instead of replace.
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus: { textPanelModeEnum = TextPanelMode.NotInFocus; break; }
				case TextPanelMode.NotInFocus: { textPanelModeEnum = TextPanelMode.InFocus; break; }
			}

			DrawTextLabel();
		}

		/// <summary>
		/// Every set redraws the text box, so the handlers that append with += cause one redraw per
		/// key press.
		/// </summary>
		public string CalculatorText
		{
			get
			{
				return sText;
			}
			set
			{
				sText = value;
				DrawTextLabel();
			}
		}

		/// <summary>
		/// Rebuilds the whole bitmap from scratch and reassigns it as the picture box image; the
		/// text is drawn at (1,1) in both modes.
		/// </summary>
		private void DrawTextLabel()
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					{
						TextGraphics.Clear(TextBackGroundColor);
						// Green rectangle inset 5 pixels on each side, e.g. a 300x60 bitmap gets a
						// 290x50 fill starting at (5,5), leaving a frame of background color.
						TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
						TextGraphics.DrawString(sText, TextFont, ChosenTextBrush, 1, 1);
						TextPictureBox.Image = TextBitmap;
						break;
					}
				case TextPanelMode.NotInFocus:
					{
						TextGraphics.Clear(TextBackGroundColor);
						TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
						TextPictureBox.Image = TextBitmap;
						break;
					}
			}
		}

		#endregion

		#region DeterminTypeOfOperatingSystem

		/// <summary>
		/// Assigns the field as well as returning it; Win32S, Win32Windows and any other platform,
		/// such as Unix, map to NotSupportedOS.
		/// </summary>
		private enumTypeOfOperatingSystem DeterminTypeOfOperatingSystem()
		{
			switch (Environment.OSVersion.Platform)
			{
				case PlatformID.WinCE: { TypeOfOperatingSystem = enumTypeOfOperatingSystem.WinCE; break; }
				case PlatformID.Win32NT: { TypeOfOperatingSystem = enumTypeOfOperatingSystem.Win32NT; break; }
				case PlatformID.Win32S: { TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS; break; }
				case PlatformID.Win32Windows: { TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS; break; }
				default: { TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS; break; }
			}
			return TypeOfOperatingSystem;
		}

		#endregion

		#region ButtonSettings

		/// <summary>
		/// Every button comes from the shared button factory on mainMenuForm, created for this
		/// form; its handler is attached right after creation.
		/// </summary>
		private void ButtonSettings()
		{
			#region BackButton

			// Cancel button; its handler returns to the calling form without writing anything.
			BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);

			BackButton.Pressed += new EventHandler(BackButton_Pressed);

			#endregion

			#region Next Button

			// Save button of the calculator kind.
			NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);

			NextButton.Pressed += new EventHandler(NextButton_Pressed);

			#endregion

			#region One Button

			OneButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.One);

			OneButton.Pressed += new EventHandler(OneButton_Pressed);

			#endregion

			#region Two Button


			TwoButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Two);


			TwoButton.Pressed += new EventHandler(TwoButton_Pressed);

			#endregion

			#region Three Button


			ThreeButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Three);


			ThreeButton.Pressed += new EventHandler(ThreeButton_Pressed);

			#endregion

			#region Four Button


			FourButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Four);

			FourButton.Pressed += new EventHandler(FourButton_Pressed);

			#endregion

			#region Five Button

			FiveButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Five);

			FiveButton.Pressed += new EventHandler(FiveButton_Pressed);

			#endregion

			#region Six Button


			SixButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Six);

			SixButton.Pressed += new EventHandler(SixButton_Pressed);

			#endregion

			#region Seven Button

			SevenButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Seven);


			SevenButton.Pressed += new EventHandler(SevenButton_Pressed);

			#endregion

			#region Eight Button

			EightButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Eight);


			EightButton.Pressed += new EventHandler(EightButton_Pressed);

			#endregion

			#region Nine Button

			NineButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Nine);

			NineButton.Pressed += new EventHandler(NineButton_Pressed);

			#endregion

			#region Zero Button

			ZeroButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Zero);

			ZeroButton.Pressed += new EventHandler(ZeroButton_Pressed);

			#endregion

			#region Comma Button

			CommaButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Comma);

			CommaButton.Pressed += new EventHandler(CommaButton_Pressed);

			#endregion

			#region BackSpace Button

			BackSpaceButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.BackSpace);

			BackSpaceButton.Pressed += new EventHandler(BackSpaceButton_Pressed);

			#endregion

			#region Ratio Button
			// Both conversion buttons come from the same factory method and differ only by the
			// type argument.
			RatioToDegreesButton = mainMenuForm.gmc.buttonMet.GetRatioToPercentButton(mainMenuForm, this, ButtonSettingsMethods.TypeOfRatioToPercentButton.RatioToDeg);

			RatioToDegreesButton.Pressed += new EventHandler(RatioToDegreesButton_Pressed);
			#endregion

			#region PercentToDegButton

			PercentToDegButton = mainMenuForm.gmc.buttonMet.GetRatioToPercentButton(mainMenuForm, this, ButtonSettingsMethods.TypeOfRatioToPercentButton.percenttodeg);

			PercentToDegButton.Pressed += new EventHandler(PercentToDegButton_Pressed);

			#endregion

			#region DividedBy Button

			// Adds ':' to build a ratio for RatioToDegreesButton_Pressed.
			DividedButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.DividedButton);

			DividedButton.Pressed += new EventHandler(DividedButton_Pressed);

			#endregion

		}

		#endregion

		#region NextButton

		/// <summary>
		/// Returns true only when the text is non-empty, parses as a number and, if
		/// bMustBePositive, is not negative; every refusal shows a message form before returning
		/// false.
		/// </summary>
		private bool OKToGoToCalc()
		{
			// Empty text goes straight to the not-valid message without any parsing attempt.
			if (CalculatorText.Length > 0)
			{
				try
				{
					// Parsed with the invariant culture after turning ',' into '.', so either
					// separator reads as the decimal point. Any parse failure lands in the catch
					// and shows the not-valid message, including text still in "a:b" form.
					float fCalculatorText = Convert.ToSingle(CalculatorText.Replace(',', '.'), CultureInfo.InvariantCulture);

					if (bMustBePositive)
					{
						// Only reached when bMustBePositive is set; e.g. -0.5 is refused, while 0
						// passes.
						if (fCalculatorText < 0)
						{
							new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_MustBePosFirstPart, mainMenuForm.allTextStrings.Navigation_MustBePosSecondPart) { Visible = true }.Activate();
							return false;
						}
						else return true;
					}
					else return true;
				}
				catch
				{
					new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart) { Visible = true }.Activate();
					return false;
				}
			}
			else
			{
				TellNumberNotValid();
				return false;
			}
		}

		/// <summary>
		/// Disables this form while validating; the calling form is re-shown only when the value
		/// passes both OKToGoToCalc and the maximum check.
		/// </summary>
		void NextButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;

			if (OKToGoToCalc())
			{
				// Parsed the same way as in OKToGoToCalc, which has just shown that it parses; the
				// comparison is strictly greater-than, so e.g. "1000" is accepted and "1000.5" is
				// refused.
				if (Convert.ToSingle(CalculatorText.Replace(',', '.'), CultureInfo.InvariantCulture) > fMaximumValue)
				{
					new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_TooBigFirstPart, mainMenuForm.allTextStrings.Navigation_TooBigSecondPart) { Visible = true }.Activate();
					return;
				}
				else
				{
					// The target calculator is put in its NotInFocus state before its text is
					// written.
					calculatorToWriteTo.textPanelModeEnum = Calculator.TextPanelMode.NotInFocus;
					calculatorToWriteTo.Text = CalculatorText;

					callingForm.Visible = true;
					callingForm.Enabled = true;
					callingForm.Activate();
					// Runs only after the caller has been re-shown and activated, so there is a
					// window to return to.
					DisposeAndClose();
				}
			}
		}

		#endregion     

		#region CommaButton
		/// <summary>
		/// When focused, the text is replaced by "." alone. When unfocused, '.' is appended if the
		/// text has no separator yet, or if it holds ':' or '-' and the part after it has none,
		/// e.g. "1.5:2" becomes "1.5:2." while "1.5" stays unchanged.
		/// </summary>
		void CommaButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					{
						textPanelModeEnum = TextPanelMode.NotInFocus;
						CalculatorText = ".";
						break;
					}
				case TextPanelMode.NotInFocus:
					{
						if (!CommaOrDotInText(CalculatorText) || (PlussMinusInTextBox() && !CommainLastPart())) CalculatorText += ".";
						break;
					}
			}
		}
		#endregion

		#region TellNumberNotValid

		/// <summary>
		/// Shows the same not-valid message that the conversion handlers show from their catch
		/// blocks.
		/// </summary>
		void TellNumberNotValid()
		{
			new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart) { Visible = true }.Activate();
		}

		#endregion

		#region CommainLastPart
		/// <summary>
		/// Looks only at the piece right after the first ':' or '-'; e.g. "3:1.5" gives true, "3:"
		/// gives false, and text with neither sign gives false.
		/// </summary>
		bool CommainLastPart()
		{
			bool bReturnBool = false;

			if (PlussMinusInTextBox())
			{
				string CalculatorTextTemporaryString = CalculatorText;

				string[] sStringArray = CalculatorTextTemporaryString.Split(new char[] { ':', '-' });

				if (sStringArray.Length > 1)
				{
					if (CommaOrDotInText(sStringArray[1]))
					{
						bReturnBool = true;
					}
				}

				return bReturnBool;
			}
			return bReturnBool;
		}
		#endregion

		#region CommaOrDotInText

		/// <summary>
		/// Stops at the first ',' or '.'; an empty string gives false.
		/// </summary>
		public bool CommaOrDotInText(string sIncoming)
		{
			bool BoolToReturn = false;

			for (int iCounter = 0; iCounter < sIncoming.Length; iCounter++)
			{
				if (sIncoming.Substring(iCounter, 1) == ",") { BoolToReturn = true; break; }
				if (sIncoming.Substring(iCounter, 1) == ".") { BoolToReturn = true; break; }
			}
			return BoolToReturn;
		}

		#endregion

		#region PlussMinusInTextBox

		/// <summary>
		/// True when the text holds ':' or '-', and also when it is empty; callers rely on the
		/// empty case, e.g. DividedButton_Pressed then adds no ':' to empty text.
		/// </summary>
		public bool PlussMinusInTextBox()
		{
			bool bReturnBool = false;

			char[] cRefAngleChar = (CalculatorText).ToCharArray();


			for (int iCounter = 0; iCounter < cRefAngleChar.Length; iCounter++)
			{
				if ((cRefAngleChar[iCounter] == ':') || (cRefAngleChar[iCounter] == '-'))
				{
					bReturnBool = true;
					break;
				}
			}

			if (CalculatorText.Length == 0) bReturnBool = true;

			return bReturnBool;

		}

		#endregion

		#region DivideInTextBox

		/// <summary>
		/// True when ':' is present or the text is empty; RatioToDegreesButton_Pressed treats both
		/// as ratio input and lets the empty case fail inside its try block.
		/// </summary>
		public bool DivideInTextBox()
		{
			bool bReturnBool = false;

			// changes string to char

			// breaks up all the cahracters in the strings

			char[] cRefAngleChar = (CalculatorText).ToCharArray(); ;

			foreach (char cCounter in cRefAngleChar)
			{
				if (cCounter == ':') bReturnBool = true;
			}

			if (CalculatorText.Length == 0) bReturnBool = true;

			return bReturnBool;
		}

		#endregion

		#region MinusInTextBox
		public bool MinusInTextBox()
		{
			bool bReturnBool = false;

			// changes string to char

			// breaks up all the cahracters in the strings

			char[] cRefAngleChar = (CalculatorText).ToCharArray(); ;

			foreach (char cCounter in cRefAngleChar)
			{
				if (cCounter == '-') bReturnBool = true;
			}

			if (CalculatorText.Length == 0) bReturnBool = true;

			return bReturnBool;
		}
		#endregion

		#region BackSpaceButton
		/// <summary>
		/// When focused, clears all the text and drops focus; otherwise trims the end through
		/// RemoveSign.
		/// </summary>
		void BackSpaceButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					{
						textPanelModeEnum = TextPanelMode.NotInFocus;
						CalculatorText = "";
						break;
					}
				case TextPanelMode.NotInFocus:
					{
						RemoveSign();
						break;
					}
			}
		}
		#endregion

		#region BackButton
		/// <summary>
		/// Returns to the caller without touching the target Calculator; the typed text is
		/// discarded with this form.
		/// </summary>
		void BackButton_Pressed(object sender, EventArgs e)
		{
			callingForm.Visible = true;
			callingForm.Activate();
			callingForm.Enabled = true;

			DisposeAndClose();
		}
		#endregion

		#region DividedButton
		/// <summary>
		/// Adds ':' only when the text is non-empty and has no ':' or '-' yet, so at most one ':'
		/// can exist; when focused, the text is replaced by ":" alone.
		/// </summary>
		void DividedButton_Pressed(object sender, EventArgs e)
		{
			if (!PlussMinusInTextBox())
			{
				switch (textPanelModeEnum)
				{
					case TextPanelMode.InFocus:
						{
							textPanelModeEnum = TextPanelMode.NotInFocus;
							CalculatorText = ":";
							break;
						}
					case TextPanelMode.NotInFocus:
						{
							CalculatorText += ":";
							break;
						}
				}
			}
		}
		#endregion

		#region MinusButton

		void MinusButton_Pressed(object sender, EventArgs e)
		{
			if (!PlussMinusInTextBox())
			{
				switch (textPanelModeEnum)
				{
					case TextPanelMode.InFocus:
						{
							textPanelModeEnum = TextPanelMode.NotInFocus;
							CalculatorText = "-";
							break;
						}
					case TextPanelMode.NotInFocus:
						{
							CalculatorText += "-";
							break;
						}
				}
			}
		}

		#endregion

		#region EqualsButton
		void EqualsButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;

			#region declare local float

			float fFrontAngle = new float();

			fFrontAngle = 0f;

			float fRefAngle = new float();

			fRefAngle = 0f;
			#endregion

			// Checks if there are anything in the text string and if so continues

			if (CalculatorText.Length > 0)
			{
				char[] cChar = new char[2];
				cChar[0] = ':';
				cChar[1] = '-';

				// splits up the two different viewpoints

				string[] sSplitArray = CalculatorText.Split(cChar);

				// checks if split array is longer than 1, as there is no point in continuing

				if (sSplitArray.Length > 1)
				{
					try
					{
						fFrontAngle = Convert.ToSingle(sSplitArray[0]);
						fRefAngle = Convert.ToSingle(sSplitArray[1]);

						// makes sure there is no divide sign in the string
						if (DivideInTextBox()) CalculatorText = Convert.ToString(System.Math.Round(fFrontAngle + fRefAngle, 3));
						else CalculatorText = Convert.ToString(System.Math.Round(fFrontAngle - fRefAngle, 3));
					}
					catch { }
				}
			}
			Enabled = true;
		}
		#endregion

		#region ZeroButton
		/// <summary>
		/// All ten digit handlers, zero through nine, follow this pattern: when focused, the digit
		/// replaces the text and focus drops; when unfocused, it is appended only if OKToWrite
		/// allows it.
		/// </summary>
		void ZeroButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					{
						textPanelModeEnum = TextPanelMode.NotInFocus;
						CalculatorText = "0";
						break;
					}
				case TextPanelMode.NotInFocus:
					{
						if (OKToWrite()) CalculatorText += "0";
						break;
					}
			}
		}
		#endregion

		#region NineButton
		void NineButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					{
						textPanelModeEnum = TextPanelMode.NotInFocus;
						CalculatorText = "9";
						break;
					}
				case TextPanelMode.NotInFocus:
					{
						if (OKToWrite()) CalculatorText += "9";
						break;
					}
			}
		}
		#endregion

		#region EightButton
		void EightButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					{
						textPanelModeEnum = TextPanelMode.NotInFocus;
						CalculatorText = "8";
						break;
					}
				case TextPanelMode.NotInFocus:
					{
						if (OKToWrite()) CalculatorText += "8";
						break;
					}
			}
		}
		#endregion

		#region SevenButton
		void SevenButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					{
						textPanelModeEnum = TextPanelMode.NotInFocus;
						CalculatorText = "7";
						break;
					}
				case TextPanelMode.NotInFocus:
					{
						if (OKToWrite()) CalculatorText += "7";
						break;
					}
			}
		}
		#endregion

		#region SixButton
		void SixButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					{
						textPanelModeEnum = TextPanelMode.NotInFocus;
						CalculatorText = "6";
						break;
					}
				case TextPanelMode.NotInFocus:
					{
						if (OKToWrite()) CalculatorText += "6";
						break;
					}
			}
		}
		#endregion

		#region FiveButton
		void FiveButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					{
						textPanelModeEnum = TextPanelMode.NotInFocus;
						CalculatorText = "5";
						break;
					}
				case TextPanelMode.NotInFocus:
					{
						if (OKToWrite()) CalculatorText += "5";
						break;
					}
			}
		}
		#endregion

		#region FourButton
		void FourButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					{
						textPanelModeEnum = TextPanelMode.NotInFocus;
						CalculatorText = "4";
						break;
					}
				case TextPanelMode.NotInFocus:
					{
						if (OKToWrite()) CalculatorText += "4";
						break;
					}
			}
		}
		#endregion

		#region ThreeButton
		void ThreeButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					{
						textPanelModeEnum = TextPanelMode.NotInFocus;
						CalculatorText = "3";
						break;
					}
				case TextPanelMode.NotInFocus:
					{
						if (OKToWrite()) CalculatorText += "3";
						break;
					}
			}
		}
		#endregion

		#region TwoButton
		void TwoButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					{
						textPanelModeEnum = TextPanelMode.NotInFocus;
						CalculatorText = "2";
						break;
					}
				case TextPanelMode.NotInFocus:
					{
						if (OKToWrite()) CalculatorText += "2";
						break;
					}
			}
		}
		#endregion

		#region OneButton
		void OneButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					{
						textPanelModeEnum = TextPanelMode.NotInFocus;
						CalculatorText = "1";
						break;
					}
				case TextPanelMode.NotInFocus:
					{
						if (OKToWrite()) CalculatorText += "1";
						break;
					}
			}
		}
		#endregion

		#region RatioToDegreesButton
		/// <summary>
		/// Splits at ':' and returns atan(first/second) in degrees rounded to 2 places, e.g. "1:2"
		/// gives 26.57 and "1:0" gives 90, because float division by zero yields infinity. Empty
		/// text throws on the missing second piece and "1:" throws on parsing an empty string, and
		/// both land in the catch.
		/// </summary>
		void RatioToDegreesButton_Pressed(object sender, EventArgs e)
		{
			if (DivideInTextBox())
			{
				try
				{
					string[] sRefAngleStringArray = CalculatorText.Split(new char[] { ':', '-' });

					// Convert.ToString uses the current culture, so the result may contain ',' as
					// its decimal separator; the save check turns ',' into '.' before parsing for
					// that reason.
					CalculatorText = Convert.ToString(Math.Round(180 * Math.Atan((Convert.ToSingle(sRefAngleStringArray[0], CultureInfo.InvariantCulture) / Convert.ToSingle(sRefAngleStringArray[1], CultureInfo.InvariantCulture))) / Math.PI, 2));
				}
				catch
				{
					new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart) { Visible = true }.Activate();
				}


			}
			else
			{
				new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart) { Visible = true }.Activate();
			}
		}
		#endregion

		#region RatioInDecimalsToDegreesButton
		void RatioInDecimalsToDegreesButton_Pressed(object sender, EventArgs e)
		{
			try
			{
				CalculatorText = Convert.ToString(Math.Round(180 * Math.Atan(Convert.ToSingle(CalculatorText)) / Math.PI, 2));
			}
			catch
			{
				new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart) { Visible = true }.Activate();

			}
		}
		#endregion
		
		#region PercentToDegButton
		/// <summary>
		/// Treats the whole text as a percentage grade, e.g. "100" gives atan(1) = 45 degrees and
		/// "50" gives 26.57. Text containing ':' or empty text fails to parse and shows the
		/// not-valid message.
		/// </summary>
		void PercentToDegButton_Pressed(object sender, EventArgs e)
		{
			try
			{
				CalculatorText = Convert.ToString(Math.Round(180 * Math.Atan((Convert.ToDouble(CalculatorText, CultureInfo.InvariantCulture) / 100)) / Math.PI, 2));
			}
			catch
			{
				new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart) { Visible = true }.Activate();

			}
		}
		#endregion

		#region RemoveSign

		/// <summary>
		/// Acts only on non-empty text and on the two supported platforms. On WinCE a trailing '.',
		/// and on Win32NT a trailing ',', is removed together with the character before it, e.g.
		/// "12." becomes "1" on WinCE. Any other last character is removed alone, e.g. "12.5"
		/// becomes "12." and, on Win32NT, "12." becomes "12".
		/// </summary>
		public void RemoveSign()
		{
			if (CalculatorText.Length > 0)
				switch (TypeOfOperatingSystem)
				{
					case enumTypeOfOperatingSystem.WinCE:
						{
							if (CalculatorText.Substring(CalculatorText.Length - 1, 1) == ".")
							{
								// The length check keeps Remove in range when the text is only the
								// separator, e.g. "." becomes "".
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

					case enumTypeOfOperatingSystem.Win32NT:
						{
							if (CalculatorText.Substring(CalculatorText.Length - 1, 1) == ",")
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

		#endregion

		#region DisposeAndClose

		/// <summary>
		/// Removes every Pressed and MouseUp handler attached in ButtonSettings and the
		/// constructor, disposes the text drawing objects, brushes, buttons and the base form's
		/// picture box, and hands the form to CloseAndDispose as the final step; each release is
		/// guarded by a null check.
		/// </summary>
		public override void DisposeAndClose()
		{
			#region Objects

			if (TextGraphics != null) TextGraphics.Dispose();
			if (TextBitmap != null) TextBitmap.Dispose();

			if (NextButton != null) NextButton.Dispose();

			if (TextBrush != null) TextBrush.Dispose();
			if (TextPictureBox != null) TextPictureBox.Dispose();
			if (ChosenTextBrush != null) ChosenTextBrush.Dispose();
			if (TextDisplayedNotWrittenBrush != null) TextDisplayedNotWrittenBrush.Dispose();
			if (ChosenBackGroundBrush != null) ChosenBackGroundBrush.Dispose();

			if (OneButton != null) OneButton.Dispose();
			if (RatioToDegreesButton != null) RatioToDegreesButton.Dispose();
			if (PercentToDegButton != null) PercentToDegButton.Dispose();

			if (TwoButton != null) TwoButton.Dispose();
			if (ThreeButton != null) ThreeButton.Dispose();
			if (FourButton != null) FourButton.Dispose();
			if (FiveButton != null) FiveButton.Dispose();
			if (SixButton != null) SixButton.Dispose();
			if (SevenButton != null) SevenButton.Dispose();
			if (EightButton != null) EightButton.Dispose();
			if (NineButton != null) NineButton.Dispose();
			if (ZeroButton != null) ZeroButton.Dispose();

			if (CommaButton != null) CommaButton.Dispose();
			if (BackSpaceButton != null) BackSpaceButton.Dispose();
			if (DividedButton != null) DividedButton.Dispose();

			if (BackButton != null) BackButton.Dispose();

			// disposing static picturebox
			if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
			#endregion

			#region Unsubscribe From EventHandlers

			if (TextPictureBox != null) TextPictureBox.MouseUp -= new MouseEventHandler(TextPictureBox_MouseUp);

			if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			if (NextButton != null) NextButton.Pressed -= new EventHandler(NextButton_Pressed);

			if (OneButton != null) OneButton.Pressed -= new EventHandler(OneButton_Pressed);
			if (TwoButton != null) TwoButton.Pressed -= new EventHandler(TwoButton_Pressed);
			if (ThreeButton != null) ThreeButton.Pressed -= new EventHandler(ThreeButton_Pressed);
			if (FourButton != null) FourButton.Pressed -= new EventHandler(FourButton_Pressed);
			if (FiveButton != null) FiveButton.Pressed -= new EventHandler(FiveButton_Pressed);
			if (SixButton != null) SixButton.Pressed -= new EventHandler(SixButton_Pressed);
			if (SevenButton != null) SevenButton.Pressed -= new EventHandler(SevenButton_Pressed);
			if (EightButton != null) EightButton.Pressed -= new EventHandler(EightButton_Pressed);
			if (NineButton != null) NineButton.Pressed -= new EventHandler(NineButton_Pressed);
			if (ZeroButton != null) ZeroButton.Pressed -= new EventHandler(ZeroButton_Pressed);

			if (CommaButton != null) CommaButton.Pressed -= new EventHandler(CommaButton_Pressed);
			if (BackSpaceButton != null) BackSpaceButton.Pressed -= new EventHandler(BackSpaceButton_Pressed);
			if (DividedButton != null) DividedButton.Pressed -= new EventHandler(DividedButton_Pressed);

			if (RatioToDegreesButton != null) RatioToDegreesButton.Pressed -= new EventHandler(RatioToDegreesButton_Pressed);

			if (PercentToDegButton != null) PercentToDegButton.Pressed -= new EventHandler(PercentToDegButton_Pressed);
			#endregion

			#region Objects

			if (TextGraphics != null) TextGraphics.Dispose();
			if (TextBitmap != null) TextBitmap.Dispose();

			if (NextButton != null) NextButton.Dispose();

			if (TextBrush != null) TextBrush.Dispose();
			if (TextPictureBox != null) TextPictureBox.Dispose();

			if (ChosenTextBrush != null) ChosenTextBrush.Dispose();
			if (TextDisplayedNotWrittenBrush != null) TextDisplayedNotWrittenBrush.Dispose();
			if (ChosenBackGroundBrush != null) ChosenBackGroundBrush.Dispose();

			if (OneButton != null) OneButton.Dispose();
			if (TwoButton != null) TwoButton.Dispose();
			if (ThreeButton != null) ThreeButton.Dispose();
			if (FourButton != null) FourButton.Dispose();
			if (FiveButton != null) FiveButton.Dispose();
			if (SixButton != null) SixButton.Dispose();
			if (SevenButton != null) SevenButton.Dispose();
			if (EightButton != null) EightButton.Dispose();
			if (NineButton != null) NineButton.Dispose();
			if (ZeroButton != null) ZeroButton.Dispose();

			if (CommaButton != null) CommaButton.Dispose();
			if (BackSpaceButton != null) BackSpaceButton.Dispose();
			if (DividedButton != null) DividedButton.Dispose();

			if (BackButton != null) BackButton.Dispose();

			if (RatioToDegreesButton != null) RatioToDegreesButton.Dispose();
			if (PercentToDegButton != null) PercentToDegButton.Dispose();

			// disposing static picturebox
			if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
			#endregion

			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}

		#endregion

		#region OKToWrite

		/// <summary>
		/// Limits digits after the decimal separator to two, counting only the part after ':' or
		/// '-' when one is present. E.g. "3.4" still allows a digit, "3.45" does not, and "3.45:1"
		/// allows more because only "1" is checked.
		/// </summary>
		bool OKToWrite()
		{
			// takes care of all cases when text length is zero and returns true para

			string sText = CalculatorText;

			if (sText.Length == 0)
			{
				return true;
			}

			// takes care of ':' and '-'

			if (PlussMinusInTextBox())
			{
				char[] cChar = new char[2];
				cChar[0] = ':';
				cChar[1] = '-';

				string[] sTextStringArray = CalculatorText.Split(cChar);

				if (sTextStringArray.Length == 0) { }

				else
				{
					// The second piece is the one being typed; e.g. "1:" gives an empty second
					// piece, which has no separator and so allows the digit.
					sText = sTextStringArray[1];
				}
			}

			// takes care of comma

			if (!CommaOrDotInText(sText))
			{
				return true;
			}

			char[] ccRefAngleChar = new char[2];
			ccRefAngleChar[0] = '.';
			ccRefAngleChar[1] = ',';

			string[] sRefAngleStringArray = sText.Split(ccRefAngleChar);

			if (sRefAngleStringArray.Length > 1)
			{
				// Only the last piece is measured, e.g. "2.5" splits into "2" and "5", which
				// permits one more digit, while "2.55" does not.
				if (sRefAngleStringArray[sRefAngleStringArray.Length - 1].Length < 2) return true;
				else
				{
					return false;
				}
			}

			else
			{
				if (sRefAngleStringArray[0].Length < 2) return true;
				else return false;
			}
		}

		#endregion

		#region VisualVariables

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// components is never assigned in this class, so only base.Dispose has an effect here; the
		/// drawing objects and buttons are released by DisposeAndClose instead.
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
		/// Sets DPI-based autoscaling with 96 DPI as the design baseline, so the form's sizes scale
		/// on screens with a higher DPI.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CalculatorForm
			// 

			this.AutoScaleDimensions = new System.Drawing.SizeF(96,96);
            this.AutoScaleMode = AutoScaleMode.Dpi;

			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "CalculatorForm";
			this.Text = "CalculatorForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
