/*
 * Lets the user key in a number on an on-screen keypad, divides it by 100 on request, and hands
 * the result back to a Calculator owned by the form that opened it. Every edit goes through the
 * CalculatorText property, whose setter redraws an off-screen bitmap shown in TextPictureBox, so
 * the picture matches sText only when that property is used. textPanelModeEnum decides whether a
 * key replaces the whole text (InFocus) or appends to it (NotInFocus), and tapping the panel
 * toggles it. bConverted is set by the conversion button and controls both the unit suffix drawn
 * after the number and whether Next accepts the value. Leaving by Next or Back sets the calling
 * form visible and enabled again and releases the brushes, bitmap and buttons through
 * DisposeAndClose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.Buttons;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses.ZalriViaLabel;
using ZalriVia.GraphicClasses.NewGraphicClasses.TextPanelClasses;



namespace ZalriVia.MainMenu
{
	/// <summary>
	/// mainMenuForm is assigned here but declared in ZalriViaForm; the constructor needs the
	/// Calculator whose Text is overwritten when Next succeeds.
	/// </summary>
	internal class ConvertCentimeterToMeterCalculatorForm : ZalriViaForm
	{
		/// <summary>
		/// Backing text for CalculatorText. Writing this field directly skips the redraw, which the
		/// constructor does once when it replaces an empty value with "0".
		/// </summary>
		private string sText;
		/// <summary>
		/// InFocus treats the whole text as selected, so the next key replaces it; NotInFocus makes
		/// keys append to or trim the existing text.
		/// </summary>
		enum TextPanelMode : int
		{
			InFocus=0,
			NotInFocus=1,
		}
		
		/// <summary>
		/// Starts at its default InFocus (value 0) before the constructor sets it; the digit,
		/// comma, divide, minus and backspace handlers switch it to NotInFocus on their first
		/// press.
		/// </summary>
		private TextPanelMode textPanelModeEnum;
		private PictureBoxButton NextButton;
		private Brush TextBrush;
		private Color TextBackGroundColor;
		private PictureBox TextPictureBox;
		private Graphics TextGraphics;
		private Bitmap TextBitmap;
		private Font TextFont;
		private Brush ChosenTextBrush;
		private Brush TextDisplayedNotWrittenBrush;
		private Brush ChosenBackGroundBrush;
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
		private PictureBoxButton CommaButton;
		private PictureBoxButton BackSpaceButton;
		private PictureBoxButton DividedButton;
		private PictureBoxButton BackButton;
		/// <summary>
		/// Set true only by RatioToPercentButton_Pressed after a successful division. Nothing in
		/// this class sets it back to false, so once converted, later edits keep the suffix without
		/// the "c" and Next keeps accepting them.
		/// </summary>
		private bool bConverted;
		/// <summary>
		/// Upper limit Next applies to the converted value, set to 1000 in the constructor; a value
		/// of exactly 1000 is still accepted, only larger values are refused.
		/// </summary>
		private float fMaximumValue;
		private PictureBoxButton RatioToPercentButton;
		/// <summary>
		/// RemoveSign branches on this to pick which trailing separator it removes together with
		/// the character before it; NotSupportedOS makes backspace do nothing.
		/// </summary>
		enum enumTypeOfOperatingSystem : int
		{
			Win32NT=0,
			WinCE=1,
			NotSupportedOS=2,
		}
		private enumTypeOfOperatingSystem TypeOfOperatingSystem;
		/// <summary>
		/// Next and Back set this form visible and enabled again before this one closes.
		/// </summary>
		private ZalriViaForm callingForm;
		/// <summary>
		/// Receives CalculatorText through its Text property when Next succeeds; Back writes
		/// nothing to it.
		/// </summary>
		private Calculator calculatorToWriteTo;
		private int iCalculatorTextBoxDistanceFromPanelSide;
		private System.ComponentModel.IContainer components;

		
		/// <summary>
		/// The font and all brushes must exist before the first CalculatorText assignment below,
		/// because that setter draws at once.
		/// </summary>
		internal ConvertCentimeterToMeterCalculatorForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, Calculator calculatorIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			iCalculatorTextBoxDistanceFromPanelSide = mainMenuForm.graphicParameters.CalculatorButtonDistanceFromSide;
			callingForm = zalriViaFormIncoming;
			this.calculatorToWriteTo = calculatorIncoming;
			TypeOfOperatingSystem = DeterminTypeOfOperatingSystem();
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			ButtonSettings();
			Size TextSize = new Size();
			TextSize = mainMenuForm.gmc.calculatorMet.TextBitmapSize(this);
			// The bitmap and its Graphics are kept for the life of the form and redrawn in place
			// by DrawTextLabel; DisposeAndClose releases both.
			TextBitmap = new Bitmap(TextSize.Width, TextSize.Height);
			TextGraphics = Graphics.FromImage(TextBitmap);
			TextPictureBox = new PictureBox();
			this.Controls.Add(TextPictureBox);
			TextPictureBox.Size = TextBitmap.Size;
			TextPictureBox.Location = mainMenuForm.gmc.calculatorMet.CalcPanelLocation(this, false);
			// Tapping the text panel toggles between replace and append mode.
			TextPictureBox.MouseUp+=new MouseEventHandler(TextPictureBox_MouseUp);
			TextFont = FontClass.Font_Regular_40f.AdjustToScreenSize();
			TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
			TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;
			ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
			// Grey brush for the unit suffix drawn after the number in NotInFocus mode.
			TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(162,162,162));
			ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);
			// Draws the heading onto the form's own surface using the text box background color,
			// at y = 40.
			Graphics_ZalriViaForm.DrawString(
				mainMenuForm.allTextStrings.Navigation_Calculator,
				FontClass.Font_Regular_30f.AdjustToScreenSize(),
				new SolidBrush(TextBackGroundColor),
				mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
			fMaximumValue = 1000;
			this.BringToFront();
			TextPictureBox.BringToFront();
			// This assignment triggers the first draw with an empty string in the default InFocus
			// mode; the check below then puts "0" into sText without a redraw, so the panel shows
			// only the suffix until the next redraw.
			CalculatorText = "";
			if(sText.Length==0)
			{
				SetRightTextWhenNone();
			}
			// Starting InFocus means the first digit replaces the hidden "0" instead of being
			// appended to it.
			textPanelModeEnum = ConvertCentimeterToMeterCalculatorForm.TextPanelMode.InFocus;
		}

		/// <summary>
		/// Each tap flips the mode and redraws, so the green highlight appears or disappears at
		/// once.
		/// </summary>
		private void TextPictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
					textPanelModeEnum = TextPanelMode.InFocus;
					break;
				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					break;
			}
			DrawTextLabel();
		}

		/// <summary>
		/// Edits should go through this property: the setter stores the text and redraws the panel,
		/// keeping the display and sText in step.
		/// </summary>
		internal string CalculatorText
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
		/// Rebuilds the whole bitmap on every call, then assigns it to the picture box again so the
		/// new pixels are shown.
		/// </summary>
		private void DrawTextLabel()
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
				{
					// Replace mode: a green rectangle inset 5 pixels on each side over the
					// background, with white text on it.
					TextGraphics.Clear(TextBackGroundColor);
					TextGraphics.FillRectangle(ChosenBackGroundBrush, 5,5, TextBitmap.Width-10, TextBitmap.Height-10);
					// The number is drawn first and then again with its suffix at the same origin,
					// so the two overlap exactly.
					TextGraphics.DrawString(sText,TextFont,ChosenTextBrush, 1, 1);
					// Before conversion a "c" is put in front of the unit string; after conversion
					// the unit string is used alone.
					if(bConverted)
					{
						TextGraphics.DrawString(sText+mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush, 1, 1);
					}
					else
					{
						TextGraphics.DrawString(sText+"c"+mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush, 1, 1);
					}
					TextPictureBox.Image = TextBitmap;
					break;
				}
				case TextPanelMode.NotInFocus:
				{
					// Append mode: the number in the normal text color, with no highlight.
					TextGraphics.Clear(TextBackGroundColor);
					TextGraphics.DrawString(sText,TextFont,TextBrush, 1, 1);
					// The suffix starts at the measured width of the number, so it sits right
					// after the last digit in grey; for empty text it starts at x = 0.
					if(bConverted)
					{
						TextGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit+"",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText, TextFont).Width, 1);
					}
					else
					{
						TextGraphics.DrawString("c"+mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText, TextFont).Width, 1);
					}
					TextPictureBox.Image = TextBitmap;
					break;
				}
			}
		}

		/// <summary>
		/// Called only when the text is empty at startup; it writes the field, not the property, so
		/// nothing is redrawn here.
		/// </summary>
		private void SetRightTextWhenNone()
		{
			sText = "0";
		}

		/// <summary>
		/// Maps Environment.OSVersion.Platform to three cases: WinCE, Win32NT, and NotSupportedOS
		/// for Win32S, Win32Windows and any other platform. It stores the result in
		/// TypeOfOperatingSystem itself, and the constructor stores the return value there again.
		/// </summary>
		private enumTypeOfOperatingSystem DeterminTypeOfOperatingSystem()
		{
			OperatingSystem OSInfo = Environment.OSVersion;
			PlatformID os = OSInfo.Platform;
			switch (os)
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
		/// Creates each button through mainMenuForm.gmc.buttonMet and hooks its Pressed event;
		/// DisposeAndClose unhooks the same handlers.
		/// </summary>
		private void ButtonSettings()
		{
			BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
			BackButton.Pressed+=new EventHandler(BackButton_Pressed);
			Point tempLocation = Location;
			Point CalculatorWindowLocation = new Point(tempLocation.X+ mainMenuForm.graphicParameters.MenuWindowSizeGet.Width-mainMenuForm.graphicParameters.CalculatorPanelDistanceFromSide-(mainMenuForm.graphicParameters.CalculatorButtonWidth)*4-mainMenuForm.graphicParameters.CalculatorButtonHorizontalDistanceBeetweenButtons*3, this.Location.Y+mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop+mainMenuForm.graphicParameters.FormTrackingLabelHeight+mainMenuForm.graphicParameters.CalculatorPanelDistanceFromFormTrackingLabel);
			NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
			NextButton.Pressed+=new EventHandler(NextButton_Pressed);
			OneButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.One);
			OneButton.Pressed+=new EventHandler(OneButton_Pressed);
			TwoButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Two);
			TwoButton.Pressed+=new EventHandler(TwoButton_Pressed);
			ThreeButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Three);
			ThreeButton.Pressed+=new EventHandler(ThreeButton_Pressed);
			FourButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Four);
			FourButton.Pressed+=new EventHandler(FourButton_Pressed);
			FiveButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Five);
			FiveButton.Pressed+=new EventHandler(FiveButton_Pressed);
			SixButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Six);
			SixButton.Pressed+=new EventHandler(SixButton_Pressed);
			SevenButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Seven);
			SevenButton.Pressed+=new EventHandler(SevenButton_Pressed);
			EightButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Eight);
			EightButton.Pressed+=new EventHandler(EightButton_Pressed);
			NineButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Nine);
			NineButton.Pressed+=new EventHandler(NineButton_Pressed);
			ZeroButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Zero);
			ZeroButton.Pressed+=new EventHandler(ZeroButton_Pressed);
			CommaButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Comma);
			CommaButton.Pressed+=new EventHandler(CommaButton_Pressed);
			BackSpaceButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.BackSpace);
			BackSpaceButton.Pressed+=new EventHandler(BackSpaceButton_Pressed);
			DividedButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.DividedButton);
			DividedButton.Pressed+=new EventHandler(DividedButton_Pressed);
			// The cmtom variant of this button runs RatioToPercentButton_Pressed, the
			// divide-by-100 step.
			RatioToPercentButton = mainMenuForm.gmc.buttonMet.GetRatioToPercentButton(mainMenuForm, this, ButtonSettingsMethods.TypeOfRatioToPercentButton.cmtom);
			RatioToPercentButton.Pressed+=new EventHandler(RatioToPercentButton_Pressed);
			// The divide button is created and wired but hidden, so the ':' operator cannot be
			// typed from this form.
			DividedButton.Visible = false;
		}

		/// <summary>
		/// Returns true only if CalculatorText is non-empty and parses with Convert.ToSingle in the
		/// current culture; a lone "." fails, for example. Both failures open the same not-valid
		/// message form, the empty case through TellNumberNotValid.
		/// </summary>
		private bool OKToGoToCalc()
		{
			bool bReturn;
			if(CalculatorText.Length > 0)
			{
				try
				{
					Convert.ToSingle(CalculatorText);
					bReturn = true;
				}
				catch
				{
					TellThingsHaveBeenChosenForm TTHBC = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
					TTHBC.Visible = true;
					TTHBC.Activate();
					bReturn = false;
				}
			}
			else
			{
				TellNumberNotValid();
				return false;
			}
			return bReturn;
		}

		private void TellNumberNotValid()
		{
			TellThingsHaveBeenChosenForm TTHBC = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
			TTHBC.Visible = true;
			TTHBC.Activate();
		}

		/// <summary>
		/// The form is disabled first and re-enabled here only when the input parses but is not yet
		/// converted; after a parse failure or a too-big value it stays disabled while the message
		/// form is open. A converted value of 1000 or less is copied into the target Calculator,
		/// the caller is restored and this form is closed. With a 1000 limit, anything above 100000
		/// before conversion is refused.
		/// </summary>
		private void NextButton_Pressed(object sender, System.EventArgs e)
		{
			this.Enabled = false;
			if(OKToGoToCalc())
			{
				if(bConverted)
				{
					if(Convert.ToSingle(CalculatorText)>fMaximumValue)
					{
						TellThingsHaveBeenChosenForm TTHBC = new TellThingsHaveBeenChosenForm(this, mainMenuForm,mainMenuForm.allTextStrings.Navigation_TooBigFirstPart, mainMenuForm.allTextStrings.Navigation_TooBigSecondPart);
						TTHBC.Visible = true;
						TTHBC.Activate();
					}
					else
					{
						calculatorToWriteTo.Text = CalculatorText;
						callingForm.Visible = true;
						callingForm.Enabled = true;
						this.DisposeAndClose();
					}
				}
				else
				{
					this.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Appends "." when the text has no separator yet, or when an operator is present and the
		/// part after it has none; "1.5:" becomes "1.5:." although the first part already holds
		/// one. In replace mode the text becomes "." alone.
		/// </summary>
		private void CommaButton_Pressed(object sender, System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if(CommaOrDotInText(CalculatorText)==false||(PlussMinusInTextBox()&&(CommainLastPart()==false)))
					{
						CalculatorText = CalculatorText + ".";//made to work with CE.
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = ".";
					break;
				}
			}
		}

		/// <summary>
		/// Looks only at the piece right after the first ':' or '-'; "3:1.2" splits into "3" and
		/// "1.2" and gives true. Without an operator, including empty text where the split yields
		/// one piece, it gives false.
		/// </summary>
		private bool CommainLastPart()
		{
			bool bReturn = false;
			if(PlussMinusInTextBox())
			{
				string sTempIncoming = CalculatorText;
				string[] sTempArray =  sTempIncoming.Split(':', '-');
				if(sTempArray.Length>1)
				{
					if(CommaOrDotInText(sTempArray[1])==true)
					{
						bReturn = true;
					}
				}
				return bReturn;
			}
			else
			{
				return bReturn;
			}
		}

		internal bool CommaOrDotInText(string sIncoming)
		{
			//CommaOrDotInText will check if there is a Comma(,) or Dot(.) in text in field.
			bool bComma = false;
			// Stops at the first match; an empty string gives false.
			for(int i=0; i<sIncoming.Length;i++)
			{
				if(sIncoming.Substring(i, 1)=="," || sIncoming.Substring(i, 1)==".")
				{
					bComma = true;
					break;
				}
			}
			return bComma;
		}

		internal bool PlussMinusInTextBox()
		{
			//PlussMinusInTextBox will check if there is a Minus or Pluss in text in field.
			bool bPlussOrMinus = false;
			char[] characters = CalculatorText.ToCharArray();
			for(int i=0; i<characters.Length;i++)
			{
				// ':' is the character EqualsButton_Pressed adds with, so it plays the plus role
				// here.
				if(characters[i]==':' || characters[i]=='-')
				{
					bPlussOrMinus = true;
					break;
				}
			}
			// Empty text counts as containing an operator, which stops DividedButton and
			// MinusButton from adding one as the first character.
			if(CalculatorText.Length==0)
			{
				bPlussOrMinus = true;
			}
			return bPlussOrMinus;
		}

		internal bool DivideInTextBox()
		{
			//DivideInTextBox will check if there is a divider in text in field.
			bool bDivider = false;
			foreach(char character in CalculatorText.ToCharArray())
			{
				if(character==':')
				{
					bDivider = true;
					break;
				}
			}
			// As in PlussMinusInTextBox, empty text reports true.
			if(CalculatorText.Length==0)
			{
				bDivider = true;
			}
			return bDivider;
		}

		internal bool MinusInTextBox()
		{
			//MinusInTextBox will check if there is a minus in text in field.
			bool bMinus = false;
			foreach(char character in CalculatorText.ToCharArray())
			{
				if(character=='-')
				{
					bMinus = true;
					break;
				}
			}
			// As in PlussMinusInTextBox, empty text reports true.
			if(CalculatorText.Length==0)
			{
				bMinus = true;
			}
			return bMinus;
		}

		/// <summary>
		/// In append mode it trims through RemoveSign; in replace mode the whole text is cleared
		/// and the mode switches to append, so the next digit starts a fresh number.
		/// </summary>
		private void BackSpaceButton_Pressed(object sender, System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					RemoveSign();
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "";
					break;
				}
			}
		}

        /// <summary>
        /// Restores the caller without writing to the target Calculator, then tears this form down.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
		{
			callingForm.Visible = true;
			callingForm.Activate();
			callingForm.Enabled = true;
			this.DisposeAndClose();
		}

		/// <summary>
		/// Refused when an operator already exists or the text is empty, so the text holds at most
		/// one operator.
		/// </summary>
		private void DividedButton_Pressed(object sender, System.EventArgs e)
		{
			if(PlussMinusInTextBox()==false)
			{
				switch(textPanelModeEnum)
				{
					case TextPanelMode.NotInFocus:
					{
						CalculatorText = CalculatorText + ":";
						break;
					}
					case TextPanelMode.InFocus:
					{
						textPanelModeEnum = TextPanelMode.NotInFocus;
						CalculatorText = ":";
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same rule as the divide button: refused on empty text or when ':' or '-' is already
		/// present.
		/// </summary>
		private void MinusButton_Pressed(object sender, System.EventArgs e)
		{
			if(PlussMinusInTextBox()==false)
			{
				switch(textPanelModeEnum)
				{
					case TextPanelMode.NotInFocus:
					{
						CalculatorText = CalculatorText + "-";
						break;
					}
					case TextPanelMode.InFocus:
					{
						textPanelModeEnum = TextPanelMode.NotInFocus;
						CalculatorText = "-";
						break;
					}
				}
			}
		}	
		
		/// <summary>
		/// Evaluates one operator: with ':' present the two parts are added, otherwise subtracted,
		/// and the result is rounded to 3 decimals. "3:2" gives "5" and "7.5-2" gives "5.5",
		/// written in the current culture's format. If a part fails to parse, such as the empty
		/// right side of "3:", the exception is swallowed and the text stays as it was.
		/// </summary>
		private void EqualsButton_Pressed(object sender, System.EventArgs e)
		{
			this.Enabled = false;
			float iFirstPart = 0, iSecondPart = 0;
			if(CalculatorText.Length>0)
			{
				string[] sText =  CalculatorText.Split(':', '-');
				if(sText.Length>1)
				{
					try
					{
						iFirstPart = Convert.ToSingle(sText[0]);
						iSecondPart = Convert.ToSingle(sText[1]);
						if(DivideInTextBox())
						{
							CalculatorText = Convert.ToString(Math.Round(iFirstPart + iSecondPart, 3));
						}
						else
						{
							CalculatorText = Convert.ToString(Math.Round(iFirstPart - iSecondPart, 3));
						}
					}
					catch
					{
					}
				}				
			}
			this.Enabled = true;
		}
		
		/// <summary>
		/// Pattern shared by all ten digit handlers: in append mode the digit is added only if
		/// OKToWrite allows it; in replace mode it becomes the whole text and the mode switches to
		/// append.
		/// </summary>
		private void ZeroButton_Pressed(object sender, System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if(OKToWrite()==true)
					{
						CalculatorText = CalculatorText + "0";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "0";
					break;
				}
			}
		}

		private void NineButton_Pressed(object sender, System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if(OKToWrite()==true)
					{
						CalculatorText = CalculatorText + "9";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "9";
					break;
				}
			}
		}

		

		private void EightButton_Pressed(object sender, System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if(OKToWrite()==true)
					{
						CalculatorText = CalculatorText + "8";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "8";
					break;
				}
			}
		}

		

		private void SevenButton_Pressed(object sender, System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if(OKToWrite()==true)
					{
						CalculatorText = CalculatorText + "7";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "7";
					break;
				}
			}
		}

		private void SixButton_Pressed(object sender, System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if(OKToWrite()==true)
					{
						CalculatorText = CalculatorText + "6";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "6";
					break;
				}
			}
		}

		private void FiveButton_Pressed(object sender, System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if(OKToWrite()==true)
					{
						CalculatorText = CalculatorText + "5";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "5";
					break;
				}
			}
		}

		private void FourButton_Pressed(object sender, System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if(OKToWrite()==true)
					{
						CalculatorText = CalculatorText + "4";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "4";
					break;
				}
			}
		}

		private void ThreeButton_Pressed(object sender, System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if(OKToWrite()==true)
					{
						CalculatorText = CalculatorText + "3";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "3";
					break;
				}
			}
		}

		private void TwoButton_Pressed(object sender, System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if(OKToWrite()==true)
					{
						CalculatorText = CalculatorText + "2";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "2";
					break;
				}
			}
		}

		private void OneButton_Pressed(object sender, System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if(OKToWrite()==true)
					{
						CalculatorText = CalculatorText + "1";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "1";
					break;
				}
			}
		}
		
		/// <summary>
		/// Divides the typed value by 100 and rounds to 3 decimals: "250" becomes 2.5 and "1234.5"
		/// becomes 12.345. The guard makes a second press do nothing, so a value is never divided
		/// twice.
		/// </summary>
		private void RatioToPercentButton_Pressed(object sender, System.EventArgs e)
		{
			try
			{
				if(bConverted == false)
				{
					// Convert.ToSingle parses with the current culture, so the separator the
					// keypad typed must match that culture. If it does not, the catch below shows
					// the "not valid" message and bConverted stays false.
					var convertedValue = Math.Round(Convert.ToSingle(CalculatorText)/100,3);
					// bConverted is set before the text so the redraw triggered by the next
					// assignment already drops the "c".
					bConverted = true;
					CalculatorText = Convert.ToString(convertedValue);
				}
			}
			catch
			{
				TellThingsHaveBeenChosenForm TTHBC = new TellThingsHaveBeenChosenForm(this, mainMenuForm,mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
				TTHBC.Visible = true;
				TTHBC.Activate();
			}
		}

		/// <summary>
		/// Treats the text as degrees and replaces it with 100 times the tangent, rounded to 2
		/// decimals: 45 gives 100 and 30 gives 57.74. On a parse failure it shows the not-valid
		/// message and leaves the text as it was.
		/// </summary>
		private void DegToPercentButton_Pressed(object sender, System.EventArgs e)
		{
			try
			{
				CalculatorText = Convert.ToString(Math.Round(100*Math.Tan(Math.PI*Convert.ToDouble(CalculatorText)/180), 2));
			}
			catch
			{
				TellThingsHaveBeenChosenForm TTHBC = new TellThingsHaveBeenChosenForm(this, mainMenuForm,mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
				TTHBC.Visible = true;
				TTHBC.Activate();
			}
		}		

		/// <summary>
		/// Deletes the last character. When that character is the platform's separator ('.' on
		/// WinCE, ',' on Win32NT), the character before it goes too, so "12." on WinCE becomes "1".
		/// A lone separator is removed by itself. Empty text and NotSupportedOS leave the text
		/// unchanged.
		/// </summary>
		internal void RemoveSign()
		{
			if(CalculatorText.Length>0)
			{
				switch(TypeOfOperatingSystem)
				{
					case enumTypeOfOperatingSystem.WinCE:
						if(CalculatorText.Substring(CalculatorText.Length-1, 1) == ".")
						{
							if(CalculatorText.Length>=2)
							{
								CalculatorText = CalculatorText.Remove(CalculatorText.Length-2, 2);
							}
							else
							{
								CalculatorText = CalculatorText.Remove(CalculatorText.Length-1, 1);
							}
						}
						else
						{
							CalculatorText = CalculatorText.Remove(CalculatorText.Length-1, 1);
						}
						break;
					case enumTypeOfOperatingSystem.Win32NT:
						if(CalculatorText.Substring(CalculatorText.Length-1, 1) == ",")
						{
							if(CalculatorText.Length>=2)
							{
								CalculatorText = CalculatorText.Remove(CalculatorText.Length-2, 2);
							}
							else
							{
								CalculatorText = CalculatorText.Remove(CalculatorText.Length-1, 1);
							}
						}
						else
						{
							CalculatorText = CalculatorText.Remove(CalculatorText.Length-1, 1);
						}
						break;
				}
			}
		}

		
		/// <summary>
		/// Releases the drawing objects, the buttons and the base picture box, unhooks the
		/// handlers, releases the same objects again, and finally closes the form through
		/// UseFulDisposeMethods.CloseAndDispose.
		/// </summary>
		internal override void DisposeAndClose()
		{
			if(TextGraphics!=null){TextGraphics.Dispose();}
			if(TextBitmap!=null){TextBitmap.Dispose();}
			
			if(NextButton!=null){NextButton.Dispose();}
			if(TextBrush!=null){TextBrush.Dispose();}
			
			if(TextPictureBox!=null){TextPictureBox.Dispose();}
			if(ChosenTextBrush!=null){ChosenTextBrush.Dispose();}
			if(TextDisplayedNotWrittenBrush!=null){TextDisplayedNotWrittenBrush.Dispose();}
			if(ChosenBackGroundBrush!=null){ChosenBackGroundBrush.Dispose();}
			if(OneButton!=null){OneButton.Dispose();}
			if(RatioToPercentButton!=null){RatioToPercentButton.Dispose();}
			if(TwoButton!=null){TwoButton.Dispose();}
			if(ThreeButton!=null){ThreeButton.Dispose();}
			if(FourButton!=null){FourButton.Dispose();}
			if(FiveButton!=null){FiveButton.Dispose();}
			if(SixButton!=null){SixButton.Dispose();}
			if(SevenButton!=null){SevenButton.Dispose();}
			if(EightButton!=null){EightButton.Dispose();}
			if(NineButton!=null){NineButton.Dispose();}
			if(ZeroButton!=null){ZeroButton.Dispose();}
			if(CommaButton!=null){CommaButton.Dispose();}
			if(BackSpaceButton!=null){BackSpaceButton.Dispose();}
			if(DividedButton!=null){DividedButton.Dispose();}
			if(BackButton!=null){BackButton.Dispose();}
			if(PictureBox_ZalriViaForm!=null){PictureBox_ZalriViaForm.Dispose();}
		
			// Dispose does not null the fields, so these checks still pass and the handlers are
			// removed from objects already disposed above.
			if(TextPictureBox!=null){TextPictureBox.MouseUp -=new MouseEventHandler(TextPictureBox_MouseUp);}
			if(BackButton!=null){BackButton.Pressed -=new EventHandler(BackButton_Pressed);}
			if(NextButton!=null){NextButton.Pressed -=new EventHandler(NextButton_Pressed);}
			if(OneButton!=null){OneButton.Pressed -=new EventHandler(OneButton_Pressed);}
			if(TwoButton!=null){TwoButton.Pressed -=new EventHandler(TwoButton_Pressed);}
			if(ThreeButton!=null){ThreeButton.Pressed -=new EventHandler(ThreeButton_Pressed);}
			if(FourButton!=null){FourButton.Pressed -=new EventHandler(FourButton_Pressed);}
			if(FiveButton!=null){FiveButton.Pressed -=new EventHandler(FiveButton_Pressed);}
			if(SixButton!=null){SixButton.Pressed -=new EventHandler(SixButton_Pressed);}
			if(SevenButton!=null){SevenButton.Pressed -=new EventHandler(SevenButton_Pressed);}
			if(EightButton!=null){EightButton.Pressed -=new EventHandler(EightButton_Pressed);}
			if(NineButton!=null){NineButton.Pressed -=new EventHandler(NineButton_Pressed);}
			if(ZeroButton!=null){ZeroButton.Pressed -=new EventHandler(ZeroButton_Pressed);}
			if(CommaButton!=null){CommaButton.Pressed -=new EventHandler(CommaButton_Pressed);}
			if(BackSpaceButton!=null){BackSpaceButton.Pressed -=new EventHandler(BackSpaceButton_Pressed);}
			if(DividedButton!=null){DividedButton.Pressed -=new EventHandler(DividedButton_Pressed);}
			if(RatioToPercentButton!=null){RatioToPercentButton.Pressed -=new EventHandler(RatioToPercentButton_Pressed);}

			// Second pass over the same fields before the form itself is closed.
			if(TextGraphics!=null){TextGraphics.Dispose();}
			if(TextBitmap!=null){TextBitmap.Dispose();}
			
			if(NextButton!=null){NextButton.Dispose();}
			if(TextBrush!=null){TextBrush.Dispose();}
			
			if(TextPictureBox!=null){TextPictureBox.Dispose();}
			if(ChosenTextBrush!=null){ChosenTextBrush.Dispose();}
			if(TextDisplayedNotWrittenBrush!=null){TextDisplayedNotWrittenBrush.Dispose();}
			if(ChosenBackGroundBrush!=null){ChosenBackGroundBrush.Dispose();}
			if(OneButton!=null){OneButton.Dispose();}
			if(TwoButton!=null){TwoButton.Dispose();}
			if(ThreeButton!=null){ThreeButton.Dispose();}
			if(FourButton!=null){FourButton.Dispose();}
			if(FiveButton!=null){FiveButton.Dispose();}
			if(SixButton!=null){SixButton.Dispose();}
			if(SevenButton!=null){SevenButton.Dispose();}
			if(EightButton!=null){EightButton.Dispose();}
			if(NineButton!=null){NineButton.Dispose();}
			if(ZeroButton!=null){ZeroButton.Dispose();}
			if(CommaButton!=null){CommaButton.Dispose();}
			if(BackSpaceButton!=null){BackSpaceButton.Dispose();}
			if(DividedButton!=null){DividedButton.Dispose();}
			if(BackButton!=null){BackButton.Dispose();}
			if(RatioToPercentButton!=null){RatioToPercentButton.Dispose();}
			if(PictureBox_ZalriViaForm!=null){PictureBox_ZalriViaForm.Dispose();}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Allows at most one digit after the decimal separator in the part being typed. For "12."
		/// the split leaves an empty last piece, so a digit is allowed; for "12.5" the last piece
		/// is "5", so no further digit is accepted. Text without a separator always accepts a
		/// digit, so the whole-number part has no length limit.
		/// </summary>
		private bool OKToWrite()
		{
			string checkstring = CalculatorText;
			if(checkstring.Length>0)
			{
				if(PlussMinusInTextBox()==true)
				{
					string[] temp;
					temp = CalculatorText.Split(':', '-');
					if(temp.Length>0)
					{
						// An operator in non-empty text gives at least two pieces, so temp[1], the
						// text right after the first operator, exists; for "3:1.2" only "1.2" is
						// checked.
						checkstring = temp[1];
					}
				}
				if(CommaOrDotInText(checkstring)==true)
				{
					string[] temp;
					temp = checkstring.Split('.', ',');
					if(temp.Length>1)
					{
						if(temp[temp.Length-1].Length>=1)
						{
							return false;
						}
						else
						{
							return true;
						}
					}
					else
					{
						if(temp[0].Length>=2)
						{
							return false;
						}
						else
						{
							return true;
						}
					}
				}
				else
				{
					return true;
				}
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is released here; the drawing objects and buttons are
			// released by DisposeAndClose.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
