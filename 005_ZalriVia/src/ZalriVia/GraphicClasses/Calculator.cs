/*
 * Runs an on-screen numeric keypad with a display strip for entering a length, angle, arc-second
 * value, percentage, scale factor or serial number on a Windows Forms form. A constructor picks
 * the kind, the digit limit before the separator and whether sign keys exist. LabelSettings then
 * builds the display picture box and ButtonSettings adds the key buttons to the calling form. Each
 * key handler edits the Text property, whose setter raises TextChanged and calls DrawTextLabel to
 * repaint the bitmap with the typed text plus highlighted or grey placeholder digits and a unit. A
 * focus flag, flipped by tapping the display, decides whether the next key replaces the whole
 * value or is appended within the limits OKToWrite checks; the separator is a dot on WinCE and a
 * comma on Win32NT.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.GraphicClasses
{
	/// <summary>
	/// Owns its picture box, bitmap, graphics, brushes and key buttons, all created by the
	/// constructors and released by Dispose. The class has no base list and does not implement
	/// IDisposable, so the owner has to call Dispose itself.
	/// </summary>
	public class Calculator
	{
		/// <summary>
		/// Supplies graphic parameters, text strings and the layout and button factories reached
		/// through gmc, which nearly every member uses. Both constructors assign it before anything
		/// else because the panel location, the digit limits and the first draw all read through
		/// it.
		/// </summary>
		MainMenuForm mainMenuForm;
		/// <summary>
		/// Form whose Controls collection receives the display picture box and every key button;
		/// ButtonSettings also checks this collection to avoid adding a key twice.
		/// </summary>
		ZalriViaForm callingWindowsForm;
		/// <summary>
		/// Chooses both the drawing branch in DrawTextLabel and the limit branch in OKToWrite. Only
		/// the constructors assign it, so the kind of a calculator never changes after
		/// construction.
		/// </summary>
		enumTypeOfCalculator TypeOfCalculator;
		/// <summary>
		/// Digits allowed before the separator. The constructors set it, but OKToWrite rewrites it
		/// on every digit press for every kind except serial number, adding one when the text holds
		/// a sign. CommaButton_Pressed reads whatever value was stored last, which can include that
		/// extra one.
		/// </summary>
		int iMaxAllowableCharactersBeforeComma;
		/// <summary>
		/// Digit limit chosen by the kind code constructor, kept for the scale factor kinds.
		/// </summary>
		private int iScaleFactorMaxCharactersBeforeComma;
		/// <summary>
		/// Selects the separator: dot for WinCE and comma for Win32NT. For NotSupportedOS, no
		/// switch on this field in the class has a matching case, so those switches do nothing.
		/// </summary>
		enumTypeOfOperatingSystem TypeOfOperatingSystem;
		/// <summary>
		/// Zero-based index of the first dot or comma, written only by CommaOrDotInTextBox when it
		/// finds one. When no separator is present it keeps its previous value, so a reader must
		/// call CommaOrDotInTextBox first and trust the index only if that call returned true.
		/// </summary>
		int iCommaOrDotNumber;
		/// <summary>
		/// True when the plus and minus keys are created. It is also passed to the layout helpers,
		/// so the panel and the buttons are placed for the key set in use.
		/// </summary>
		bool bWithPlussMinus;
		/// <summary>
		/// Decimals the value may take. It sets how many placeholder zeros DrawTextLabel shows and
		/// how many decimal digits OKToWrite accepts. A value below 1 hides the comma key.
		/// </summary>
		private int iNumberOfDecimalsAfterComma;
		
		#region Buttons
		/// <summary>
		/// Key buttons, each created by ButtonSettings through buttonMet.CalculatorButton and wired
		/// from its Pressed event to the matching handler; PlussButton, MinusButton and CommaButton
		/// can stay null.
		/// </summary>
		PictureBoxButton OneButton;
		PictureBoxButton TwoButton;
		PictureBoxButton ThreeButton;
		PictureBoxButton FourButton;
		PictureBoxButton FiveButton;
		PictureBoxButton SixButton;
		PictureBoxButton SevenButton;
		PictureBoxButton EightButton;
		PictureBoxButton NineButton;
		PictureBoxButton ZeroButton;
		PictureBoxButton PlussButton;
		PictureBoxButton MinusButton;
		PictureBoxButton CommaButton;
		PictureBoxButton BackSpaceButton;
		#endregion Buttons

		#region Text
		/// <summary>
		/// Backing store for Text; edits go through the property so that TextChanged fires and the
		/// display repaints.
		/// </summary>
		string sText;
		/// <summary>
		/// Panel position computed once in the constructor and returned by Location.
		/// </summary>
		Point CalculatorPanelLocation;
		/// <summary>
		/// Graphics bound to TextBitmap; every DrawTextLabel branch draws here and then assigns the
		/// bitmap to TextPictureBox.Image.
		/// </summary>
		Graphics TextGraphics;
		/// <summary>
		/// Bitmap sized by calculatorMet.TextBitmapSize; in InFocus mode the highlight rectangle is
		/// drawn 5 pixels inside each of its edges.
		/// </summary>
		Bitmap TextBitmap;
		[System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
		internal enum TextPanelMode {  InFocus, NotInFocus }
		/// <summary>
		/// Starts as InFocus, which is both the enum default and the value each constructor sets
		/// last. Every key handler switches it to NotInFocus when it acts in InFocus, except
		/// CommaButton_Pressed on NotSupportedOS.
		/// </summary>
		internal TextPanelMode textPanelModeEnum;
		/// <summary>
		/// Brush for characters the user has typed, used only in NotInFocus mode.
		/// </summary>
		Brush TextBrush;
		/// <summary>
		/// Colour used to clear the bitmap at the start of each repaint.
		/// </summary>
		Color TextBackGroundColor;
		/// <summary>
		/// Hosts TextBitmap on the calling form; its MouseUp handler flips the focus mode.
		/// </summary>
		PictureBox TextPictureBox;
		/// <summary>
		/// Font from FontClass.Font_Regular_40f, passed through
		/// SizeAndLocationClass.AdjustToScreenSize. MeasureString with this font sets where the
		/// grey remainder starts in NotInFocus drawing.
		/// </summary>
		Font TextFont;
		/// <summary>
		/// Text brush for the highlighted InFocus display, where the whole string is drawn in one
		/// colour.
		/// </summary>
		Brush ChosenTextBrush;
		/// <summary>
		/// Grey (RGB 162,162,162) for characters that are shown but not typed: placeholder zeros, a
		/// missing separator and the unit suffix.
		/// </summary>
		Brush TextDisplayedNotWrittenBrush;
		/// <summary>
		/// Fills the highlighted rectangle inside the border in InFocus mode.
		/// </summary>
		Brush ChosenBackGroundBrush;
		#endregion Text
		/// <summary>
		/// Only the first constructor sets this. Instances built with the second constructor keep
		/// 1, so OKToWrite takes the lengths, angles or scale factor limit for them.
		/// </summary>
		private int iCalculatorType = 1;



		#region Constructors
		/// <summary>
		/// Builds a length calculator. iCalculatorTypeIncoming picks where the digit limit comes
		/// from: 2 reads CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset, 3 fixes it at 9,
		/// and any other value reads the lengths parameter. Kind, operating system and sign flag
		/// are assigned before LabelSettings because its empty Text assignment already draws with
		/// them.
		/// </summary>
		internal Calculator(ZalriViaForm FormIncoming, bool bWithPlussMinusIncoming, bool bForDisplayingSerialNumberIncoming, int iCalculatorTypeIncoming, int iNumberOfDecimalsAfterCommaIncoming, MainMenuForm mainMenuFormIncoming)
		{
			mainMenuForm = mainMenuFormIncoming;
			iNumberOfDecimalsAfterComma = iNumberOfDecimalsAfterCommaIncoming;
            TypeOfCalculator = enumTypeOfCalculator.EnterLength_Calculator;
			// Resolved before LabelSettings because the first empty-text draw chooses dot or comma
			// placeholders from it.
			TypeOfOperatingSystem = DeterminTypeOfOperatingSystem();
			callingWindowsForm = FormIncoming;
			bWithPlussMinus = bWithPlussMinusIncoming;
			iCalculatorType = iCalculatorTypeIncoming;
			// Depends on the sign flag, so it comes after bWithPlussMinus is set.
			CalculatorPanelLocation = mainMenuForm.gmc.calculatorMet.CalcPanelLocation(callingWindowsForm, bWithPlussMinusIncoming);

			// OKToWrite repeats this same three-way choice on every digit press, using the
			// iCalculatorType stored just above.
			if (iCalculatorType == 2)
			{
           		iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset;	
			}
			else if (iCalculatorType == 3)
			{
				// Fixed nine-digit limit for type code 3; OKToWrite uses the same 9, and 10 when a
				// sign is present.
				iMaxAllowableCharactersBeforeComma = 9;	
			}
			else
			{
				// Every type code other than 2 and 3, including the class default of 1, reads the
				// lengths parameter.
				iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Lengths;	
			}
            
			
			// Creates the display, the font and the brushes and draws the first frame. It must run
			// before anything sets Text, because the setter draws with these objects.
			LabelSettings();
			// Adds the key buttons after the display, using the kind and sign flag already set.
			ButtonSettings();

			// With InFocus, the first key press replaces the empty value rather than appending to
			// it.
			textPanelModeEnum = TextPanelMode.InFocus;
		}

		/// <summary>
		/// Maps a kind code to calculator kind, digit limit and sign keys. Code 1 is serial number
		/// (8, no sign). Codes 2 and 5 are angles with and without sign, and 3 and 4 are
		/// percentages with and without sign. Codes 6, 8 and 9 are scale factors (8 without sign, 8
		/// with sign, 3 without sign) and 7 is arc seconds (8, signed). Any other code leaves the
		/// kind at its default, EnterLength_Calculator, with a zero starting limit and no sign
		/// keys.
		/// </summary>
		internal Calculator(ZalriViaForm FormIncoming, int iTypeOfCalculatorIncoming, int iNumberOfDecimalsAfterCommaIncoming, MainMenuForm mainMenuFormIncoming)
		{
			mainMenuForm = mainMenuFormIncoming;
			iNumberOfDecimalsAfterComma = iNumberOfDecimalsAfterCommaIncoming;
			TypeOfOperatingSystem = DeterminTypeOfOperatingSystem();
			callingWindowsForm = FormIncoming;

			if (iTypeOfCalculatorIncoming == 1)
			{
				// Serial numbers allow 8 characters; OKToWrite checks them by length alone and
				// never rewrites this limit.
				TypeOfCalculator = enumTypeOfCalculator.EnterSerialNumber_Calculator;
				iMaxAllowableCharactersBeforeComma = 8;
				bWithPlussMinus = false;
			}
			else if (iTypeOfCalculatorIncoming == 2)
			{
				TypeOfCalculator = enumTypeOfCalculator.EnterAngle_Calculator;
				iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Angles;
				bWithPlussMinus = true;		
			}
			else if (iTypeOfCalculatorIncoming == 3)
			{
				TypeOfCalculator = enumTypeOfCalculator.EnterPercentCalculator;
				iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Lengths;
				bWithPlussMinus = true;							
			}
			else if (iTypeOfCalculatorIncoming == 4)
			{
				TypeOfCalculator = enumTypeOfCalculator.EnterPercentCalculator;
				iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Lengths;
				bWithPlussMinus = false;								
			}
			else if (iTypeOfCalculatorIncoming == 5)
			{
				TypeOfCalculator = enumTypeOfCalculator.EnterAngle_Calculator;
				iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Angles;
				bWithPlussMinus = false;			
			}
			else if (iTypeOfCalculatorIncoming == 6)
			{
				TypeOfCalculator = enumTypeOfCalculator.EnterScaleFactor;
				iMaxAllowableCharactersBeforeComma = 8;
				bWithPlussMinus = false;
			}
			else if(iTypeOfCalculatorIncoming == 7)
			{
				TypeOfCalculator = enumTypeOfCalculator.EnterArcSecondCalculator;
				iMaxAllowableCharactersBeforeComma = 8;
				bWithPlussMinus = true;
			}
			else if(iTypeOfCalculatorIncoming == 8)
			{
				TypeOfCalculator = enumTypeOfCalculator.EnterScaleFactor;
				iMaxAllowableCharactersBeforeComma = 8;
				bWithPlussMinus = true;
			}
            else if(iTypeOfCalculatorIncoming == 9)
			{
				TypeOfCalculator = enumTypeOfCalculator.EnterScaleFactor;
				// Kind 9 allows only 3 digits before the separator, compared with 8 for the other
				// scale factor codes.
				iMaxAllowableCharactersBeforeComma = 3;
				bWithPlussMinus = false;
			}
			// Copies the kind-specific limit, such as 3 for kind 9, so OKToWrite can restore it
			// after overwriting iMaxAllowableCharactersBeforeComma. Without the copy a scale
			// factor would fall back to the lengths parameter.
			iScaleFactorMaxCharactersBeforeComma = iMaxAllowableCharactersBeforeComma;
			// Computed after the kind switch because bWithPlussMinus is known only there.
			CalculatorPanelLocation = mainMenuForm.gmc.calculatorMet.CalcPanelLocation(callingWindowsForm, bWithPlussMinus);
			// Creates and draws the display; the first draw already follows the kind chosen above.
			LabelSettings();
			ButtonSettings();

			textPanelModeEnum = TextPanelMode.InFocus;
		}
		#endregion Constructors
		
		#region Dispose
		/// <summary>
		/// Releases the buttons, the graphics, the bitmap, the picture box and the brushes,
		/// detaches the display and key handlers, then runs the same null-checked disposal again.
		/// The fields keep their references afterwards, so the instance must not be drawn or typed
		/// into once this has run.
		/// </summary>
		internal void Dispose()
		{
			if (OneButton != null)
			{
				OneButton.Dispose();
			}
			if (TwoButton != null)
			{
				TwoButton.Dispose();
			}
			if (ThreeButton != null)
			{
				ThreeButton.Dispose();
			}
			if (FourButton != null)
			{
				FourButton.Dispose();
			}
			if (FiveButton != null)
			{
				FiveButton.Dispose();
			}
			if (SixButton != null)
			{
				SixButton.Dispose();
			}
			if (SevenButton != null)
			{
				SevenButton.Dispose();
			}
			if (EightButton != null)
			{
				EightButton.Dispose();
			}
			if (NineButton != null)
			{
				NineButton.Dispose();
			}
			if (ZeroButton != null)
			{
				ZeroButton.Dispose();
			}
			if (PlussButton != null)
			{
				PlussButton.Dispose();
			}
			if (MinusButton != null)
			{
				MinusButton.Dispose();
			}
			if (CommaButton != null)
			{
				CommaButton.Dispose();
			}
			if (BackSpaceButton != null)
			{
				BackSpaceButton.Dispose();
			}
			// The Graphics is disposed before the bitmap it draws into.
			if (TextGraphics != null)
			{
				TextGraphics.Dispose();
			}
			if (TextBitmap != null)
			{
				TextBitmap.Dispose();
			}
			if (TextBrush != null)
			{
				TextBrush.Dispose();
			}
			if (TextPictureBox != null)
			{
				TextPictureBox.Dispose();
			}
			if (ChosenTextBrush != null)
			{
				ChosenTextBrush.Dispose();
			}
			if (TextDisplayedNotWrittenBrush != null)
			{
				TextDisplayedNotWrittenBrush.Dispose();
			}
			if (ChosenBackGroundBrush != null)
			{
				ChosenBackGroundBrush.Dispose();
			}


			// Each removal builds a new delegate for the same method. Delegate equality compares
			// target and method, so these detach the subscriptions made in LabelSettings and
			// ButtonSettings.
			if (TextPictureBox != null)
			{
				TextPictureBox.MouseUp -= new MouseEventHandler(TextPictureBox_MouseUp);     
			}
			if (OneButton != null)
			{
				OneButton.Pressed -= new EventHandler(OneButton_Pressed);
			}
			if (TwoButton != null)
			{
				TwoButton.Pressed -= new EventHandler(TwoButton_Pressed);
			}
			if (ThreeButton != null)
			{
				ThreeButton.Pressed -= new EventHandler(ThreeButton_Pressed);
			}
			if (FourButton != null)
			{
				FourButton.Pressed -= new EventHandler(FourButton_Pressed);
			}
			if (FiveButton != null)
			{
				FiveButton.Pressed -= new EventHandler(FiveButton_Pressed);
			}
			if (SixButton != null)
			{
				SixButton.Pressed -= new EventHandler(SixButton_Pressed);
			}
			// PlussButton and MinusButton are null for calculators without sign keys, which these
			// checks allow for.
			if (PlussButton != null)
			{
				PlussButton.Pressed -= new EventHandler(PlussButton_Pressed);
			}
			if (SevenButton != null)
			{
				SevenButton.Pressed -= new EventHandler(SevenButton_Pressed);
			}
			if (EightButton != null)
			{
				EightButton.Pressed -= new EventHandler(EightButton_Pressed);
			}
			if (NineButton != null)
			{
				NineButton.Pressed -= new EventHandler(NineButton_Pressed);
			}
			if (MinusButton != null)
			{
				MinusButton.Pressed -= new EventHandler(MinusButton_Pressed);
			}
			if (ZeroButton != null)
			{
				ZeroButton.Pressed -= new EventHandler(ZeroButton_Pressed);
			}
			if (CommaButton != null)
			{
				CommaButton.Pressed -= new EventHandler(CommaButton_Pressed);
			}
			if (BackSpaceButton != null)
			{
				BackSpaceButton.Pressed -= new EventHandler(BackSpaceButton_Pressed);
			}

			// Second disposal pass over the same fields, after the handlers have been detached.
			if(OneButton != null)
			{
				OneButton.Dispose();
			}
			if(TwoButton != null)
			{
				TwoButton.Dispose();
			}
			if(ThreeButton != null)
			{
				ThreeButton.Dispose();
			}
			if(FourButton != null)
			{
				FourButton.Dispose();
			}
			if(FiveButton != null)
			{
				FiveButton.Dispose();
			}
			if(SixButton != null)
			{
				SixButton.Dispose();
			}
			if(SevenButton != null)
			{
				SevenButton.Dispose();
			}
			if(EightButton != null)
			{
				EightButton.Dispose();
			}
			if(NineButton != null)
			{
				NineButton.Dispose();
			}
			if(ZeroButton != null)
			{
				ZeroButton.Dispose();
			}
			if(PlussButton != null)
			{
				PlussButton.Dispose();
			}
			if(MinusButton != null)
			{
				MinusButton.Dispose();
			}
			if(CommaButton != null)
			{
				CommaButton.Dispose();
			}
			if(BackSpaceButton != null)
			{
				BackSpaceButton.Dispose();
			}
			if(TextGraphics != null)
			{
				TextGraphics.Dispose();
			}
			if(TextBitmap != null)
			{
				TextBitmap.Dispose();
			}
			if(TextBrush != null)
			{
				TextBrush.Dispose();
			}
			if(TextPictureBox != null)
			{
				TextPictureBox.Dispose();
			}
			if (ChosenTextBrush != null)
			{
				ChosenTextBrush.Dispose(); 
			}
			if (TextDisplayedNotWrittenBrush != null)
			{
				TextDisplayedNotWrittenBrush.Dispose(); 
			}
			if (ChosenBackGroundBrush != null)
			{
				ChosenBackGroundBrush.Dispose(); 
			}
		}
		#endregion Dispose
		
		#region Events
		/// <summary>
		/// Raised by the minus key in both focus modes before the text changes, so subscribers
		/// still see the old value.
		/// </summary>
		internal delegate void MinusButtonPressedEventHandler(object sender, EventArgs e);
		internal event MinusButtonPressedEventHandler MinusButtonPressed;
		/// <summary>
		/// Null-checked raise helper; the minus key handler performs the same check and raises the
		/// event directly.
		/// </summary>
		void OnMinusButtonPressed(EventArgs e)
		{
			if (MinusButtonPressed != null)
			{
				this.MinusButtonPressed(this, e);			
			}
		}

		/// <summary>
		/// Raised by the plus key in both modes before the sign is dropped or the text is cleared.
		/// </summary>
		internal delegate void PlussButtonPressedEventHandler(object sender, EventArgs e);
		internal event PlussButtonPressedEventHandler PlussButtonPressed;
		void OnPlussButtonPressed(EventArgs e)
		{
			if (PlussButtonPressed != null)
			{
				this.PlussButtonPressed(this, e);			
			}
		}

		/// <summary>
		/// Raised from the Text setter on every assignment, including one that assigns the current
		/// value again.
		/// </summary>
		internal delegate void TextChangedEventHandler(object sender, EventArgs e);
		internal event TextChangedEventHandler TextChanged;
		void OnTextChanged(EventArgs e)
		{
			if (TextChanged != null)
			{
				this.TextChanged(this, e);			
			}
		}
		#endregion Events

        /// <summary>
        /// Same point that LabelSettings uses to place the display picture box.
        /// </summary>
        internal Point Location
        {
            get
            {
                return CalculatorPanelLocation;
            }
        }

		/// <summary>
		/// All edits take effect through this property. Every set, even to the current value,
		/// notifies listeners and repaints the display.
		/// </summary>
		internal string Text
		{
			get
			{
				return sText;
			}
			set
			{   
				// The value is stored before the -10000 check, so the check reads the new text.
				sText = value;

				// A text whose 3-decimal form from ReturnStringWithRightAmountOfDesimals equals
				// that of -10000 is replaced by an empty string. The same helper formats both
				// sides, so the comparison does not depend on how many decimals the incoming
				// string has.
				if (UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sText, 3) == UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((-10000).ToString(), 3))
				{
					sText = "";
				}
               
				// Listeners are notified before the repaint, with sText already emptied if the
				// -10000 check matched.
				if (TextChanged != null)
				{
					TextChanged(this,EventArgs.Empty);
				}
				
				// Repaints using the current focus mode, so a mode change made just before the
				// assignment shows in this draw.
				DrawTextLabel();
			}
		}

		/// <summary>
		/// Repaints TextBitmap from sText according to focus mode, calculator kind, operating
		/// system and decimal count. InFocus fills a highlighted inset rectangle and draws the
		/// whole string in one brush. NotInFocus draws the typed characters in TextBrush and
		/// continues at their measured width in grey. Placeholders pad the value to
		/// iNumberOfDecimalsAfterComma decimals and then add the unit: the length unit, the degree
		/// symbol, a percent sign, or nothing for arc seconds.
		/// </summary>
		void DrawTextLabel()
		{
			// Both modes end by assigning TextBitmap to TextPictureBox.Image, which makes the new
			// drawing visible.
			switch (textPanelModeEnum)
			{
				// Highlighted mode: the value is treated as a whole and the next key press
				// replaces it.
				case TextPanelMode.InFocus:
				{
					// Clears first because the fill below is inset by 5 pixels, leaving a border
					// in the background colour.
					TextGraphics.Clear(TextBackGroundColor);
					// Length, angle, arc-second and percent kinds pad with zeros and add a suffix;
					// serial number and scale factor draw the text as it is.
					switch (TypeOfCalculator)
					{
						// Length display. Empty text shows a zero in the full decimal pattern,
						// text with a separator is padded with zeros up to the decimal count, and
						// text without one gets a separator and zeros.
						case enumTypeOfCalculator.EnterLength_Calculator:
                        {
                            // Only an empty string takes the zero pattern here. A lone minus in
                            // InFocus falls to the no-separator branch, so with 2 decimals on
                            // Win32NT it is drawn as -,00 plus the unit.
                            if (Text.Length == 0)
						    {
							    // Only WinCE and Win32NT have cases, so on NotSupportedOS nothing
							    // is drawn after the clear.
							    switch (TypeOfOperatingSystem)
							    {
									case enumTypeOfOperatingSystem.WinCE:
									{
										// Example: with 2 decimals on WinCE the display reads 0.00
										// followed by the unit. With 3 or more decimals the
										// default case draws three zeros.
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												// sText is empty on this path, so the string reduces
												// to the zero pattern and the unit.
												TextGraphics.DrawString(sText + "0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0.0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0.00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0.000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}

									// Same patterns as WinCE, with a comma as the separator.
									case enumTypeOfOperatingSystem.Win32NT:
									{
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0,0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0,00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0,000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
							    }
						    }
						    else if (CommaOrDotInTextBox())
						    {							
							    // CommaOrDotInTextBox in the condition above has just stored
							    // iCommaOrDotNumber, which the next switch relies on. Both
							    // operating systems share this code because the separator is
							    // already part of the typed text.
							    switch (TypeOfOperatingSystem)
							    {
								
									case enumTypeOfOperatingSystem.Win32NT:	
									case enumTypeOfOperatingSystem.WinCE:
									{	
										// Number of decimals typed: text length minus the
										// separator index minus one. Example: 12,3 has its comma
										// at index 2, so 4 - 2 - 1 = 1; with 2 decimals the
										// matching case pads one 0 and shows 12,30.
										switch(Text.Length - iCommaOrDotNumber - 1)
										{
											// Separator typed but no decimals yet: the padding
											// equals the decimal count, capped at three zeros.
											case 0:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 1:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 2:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											// One decimal typed: the padding is the decimal count
											// minus one, capped at two zeros when the count is 3
											// or more.
											case 1:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													case 1:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 2:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											// Two decimals typed: only decimal counts above 2 add
											// a single zero.
											case 2:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													case 1:
													case 2:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											// Three or more decimals typed: nothing is padded and
											// only the unit follows.
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
							    }
						    }
						    else
						    {
							    // No separator typed yet, so the placeholder starts with this
							    // system's separator. Example: 12 on Win32NT with 2 decimals shows
							    // 12,00 plus the unit.
							    switch (TypeOfOperatingSystem)
							    {
									case enumTypeOfOperatingSystem.WinCE:
									{

										// With 0 decimals only the unit is added, since no
										// separator is expected.
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ".0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ".00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ".000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}

									// Comma variant of the no-separator padding.
									case enumTypeOfOperatingSystem.Win32NT:
									{

										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ",0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ",00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ",000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
							    }
						    }
							break;
                        }

						// Angle display follows the length rules but takes its suffix from
						// AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres instead of
						// the length unit.
						case enumTypeOfCalculator.EnterAngle_Calculator:
                        {
                            // As in the length branch, only an empty string gets the zero pattern
                            // in InFocus.
                            if (Text.Length == 0)
						    {
							    switch (TypeOfOperatingSystem)
							    {
									case enumTypeOfOperatingSystem.WinCE:
									{

										// Example: with 1 decimal on WinCE an empty angle shows
										// 0.0 followed by the degree suffix.
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0.0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0.00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0.000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}

									case enumTypeOfOperatingSystem.Win32NT:
									{

										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0,0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0,00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0,000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
							    }
						    }
						    else if (CommaOrDotInTextBox())
						    {							
							    // The typed separator is taken from the text, so WinCE and Win32NT
							    // share the padding code.
							    switch (TypeOfOperatingSystem)
							    {
								
									case enumTypeOfOperatingSystem.Win32NT:	
									case enumTypeOfOperatingSystem.WinCE:
									{	
										// Decimals typed after the separator, counted as in the
										// length branch. Example: 45,5 with 3 decimals gives 4 - 2
										// - 1 = 1 and is shown as 45,500 plus the suffix.
										switch(Text.Length - iCommaOrDotNumber - 1)
										{
											case 0:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 1:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 2:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											case 1:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													case 1:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 2:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											case 2:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													case 1:
													case 2:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
							    }
						    }
						    else
						    {
							    // No separator yet: WinCE pads with a dot and Win32NT with a comma
							    // before the zeros and the suffix.
							    switch (TypeOfOperatingSystem)
							    {
									case enumTypeOfOperatingSystem.WinCE:
									{

										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ".0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ".00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ".000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}

									case enumTypeOfOperatingSystem.Win32NT:
									{

										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ",0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ",00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ",000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
							    }
						    }
							break;
                        }

						// Arc-second display uses the same padding rules but adds no unit.
						case enumTypeOfCalculator.EnterArcSecondCalculator:
                        {
                            // Empty text shows only the zero pattern, for example 0,00 on Win32NT
                            // with 2 decimals.
                            if (Text.Length == 0)
						    {
							    switch (TypeOfOperatingSystem)
							    {									
									case enumTypeOfOperatingSystem.WinCE:
									{

										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												// With 0 decimals a single 0 is drawn, with no
												// separator.
												TextGraphics.DrawString(sText + "0",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0.0",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0.00",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0.000",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}

									case enumTypeOfOperatingSystem.Win32NT:
									{

										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0,0",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0,00",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0,000",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
							    }
						    }
						    else if (CommaOrDotInTextBox())
						    {							
							    // Shared by both operating systems, since the separator is already
							    // in the text.
							    switch (TypeOfOperatingSystem)
							    {								
									case enumTypeOfOperatingSystem.Win32NT:	
									case enumTypeOfOperatingSystem.WinCE:
									{	
										// Example: -3.1 on WinCE has its dot at index 2, so 4 - 2
										// - 1 = 1; with 3 decimals it is drawn as -3.100.
										switch(Text.Length - iCommaOrDotNumber - 1)
										{
											case 0:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 1:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "0",TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 2:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "00",TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "000",TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											case 1:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													case 1:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText ,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 2:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "0",TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "00",TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											case 2:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													case 1:
													case 2:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText ,TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "0",TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText ,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
							    }
						    }
						    else
						    {
							    // No separator typed: the separator and zeros are added according
							    // to the operating system.
							    switch (TypeOfOperatingSystem)
							    {
									case enumTypeOfOperatingSystem.WinCE:
									{

										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												// With 0 decimals the text is drawn unchanged, since
												// there is neither a separator nor a unit to add.
												TextGraphics.DrawString(sText,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ".0",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ".00",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ".000",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}

									case enumTypeOfOperatingSystem.Win32NT:
									{

										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ",0",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ",00",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ",000",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
							    }
						    }
							break;
                        }

						// Serial numbers are drawn exactly as typed, with no padding or unit,
						// whatever the operating system.
						case enumTypeOfCalculator.EnterSerialNumber_Calculator:
						{
						    TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
						    TextGraphics.DrawString(sText ,TextFont,ChosenTextBrush,1,1);
						    TextPictureBox.Image = TextBitmap;
							break;
						}

						// Scale factors are also drawn as typed, although OKToWrite still limits
						// how many decimals they take.
						case enumTypeOfCalculator.EnterScaleFactor:
						{
							TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
							TextGraphics.DrawString(sText ,TextFont,ChosenTextBrush,1,1);
							TextPictureBox.Image = TextBitmap;
							break;
						}
						
						// Percent display: the same padding as lengths, ending in a percent sign.
						case enumTypeOfCalculator.EnterPercentCalculator:
						{
							// Example: empty text with 2 decimals on WinCE shows 0.00%.
							if (Text.Length == 0)
							{
								switch (TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.WinCE:
									{

										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0%" ,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0.0%" ,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0.00%" ,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0.000%" ,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}

									case enumTypeOfOperatingSystem.Win32NT:
									{

										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0%" ,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0,0%" ,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0,00%" ,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "0,000%" ,TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
								}
							}
							else if (CommaOrDotInTextBox())
							{							
								switch (TypeOfOperatingSystem)
								{
								
									case enumTypeOfOperatingSystem.Win32NT:	
									case enumTypeOfOperatingSystem.WinCE:
									{	
										// Example: 5,2 with 3 decimals has its comma at index 1,
										// so 3 - 1 - 1 = 1, and the default case draws 5,200%.
										switch(Text.Length - iCommaOrDotNumber - 1)
										{
											case 0:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "%",TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 1:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "0%",TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 2:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "00%",TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "000%",TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											case 1:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													case 1:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "%",TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 2:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "0%",TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "00%",TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											case 2:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													case 1:
													case 2:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "%",TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
														TextGraphics.DrawString(sText + "0%",TextFont,ChosenTextBrush,1,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "%",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
								}
							}
							else
							{
								// No separator: on Win32NT with 1 decimal, 5 becomes 5,0%.
								switch (TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.WinCE:
									{

										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "%",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ".0%",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ".00%",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ".000%",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}

									case enumTypeOfOperatingSystem.Win32NT:
									{

										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + "%",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ",0%",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ",00%",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,(TextBitmap.Width-10),(TextBitmap.Height-10));
												TextGraphics.DrawString(sText + ",000%",TextFont,ChosenTextBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
								}
							}
							break;
						}
					}
					break;
				}

				// Editing mode: the background is cleared without the highlight fill, and typed
				// characters are drawn apart from the grey remainder.
				case TextPanelMode.NotInFocus:
				{
					// Serial number and scale factor share one case here; the other kinds split
					// into empty, with-separator and no-separator branches.
					switch (TypeOfCalculator)
					{
						case enumTypeOfCalculator.EnterLength_Calculator:
						{
							// A lone sign counts as empty here, so - is shown as -0,00 plus the
							// unit, sign included, entirely in grey.
							if (Text.Length == 0 || (Text.Length == 1 && PlussMinusInText()))
							{
								switch (TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.WinCE:
									{
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												// The whole string, including any sign and the
												// placeholder, uses the grey brush because no digit
												// has been typed yet.
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0.0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0.00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0.000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}

									case enumTypeOfOperatingSystem.Win32NT:
									{
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0,0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0,00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0,000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
								}
							}
							else if (CommaOrDotInTextBox())
							{							
								switch (TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.Win32NT:	
									case enumTypeOfOperatingSystem.WinCE:
									{
										// Decimals typed are counted as in InFocus;
										// iCommaOrDotNumber is up to date from the condition
										// above.
										switch(Text.Length - iCommaOrDotNumber - 1)
										{
											case 0:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													{
														TextGraphics.Clear(TextBackGroundColor);
														// Typed text is drawn in TextBrush at (1,1), the
														// same origin used by every other draw call.
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														// MeasureString gives the width of the typed text,
														// so the grey remainder starts just after it. With 0
														// decimals the remainder is only the unit.
														TextGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont ,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 1:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 2:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											// Example on WinCE with 3 decimals: 7.5 is drawn in
											// TextBrush, followed by 00 and the unit in grey.
											case 1:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													case 1:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 2:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}	
												}
												break;
											}
											// Two decimals typed: grey padding appears only when
											// more than 2 decimals are allowed.
											case 2:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													case 1:
													case 2:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
												TextGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
								}
							}
							else
							{
								// No separator: the separator itself is part of the grey
								// remainder. Example: 12 with 2 decimals on WinCE shows 12
								// followed by a grey .00 and the unit.
								switch (TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.WinCE:
									{
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(".0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(".00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(".000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}

									case enumTypeOfOperatingSystem.Win32NT:
									{
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(",0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(",00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(",000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
								}
							}
							break;
						}

						// Angle editing mirrors length editing, with the degree suffix in grey.
						case enumTypeOfCalculator.EnterAngle_Calculator:
						{
							// A lone sign again counts as empty, so - is drawn as -0.0 plus the
							// suffix in grey on WinCE with 1 decimal.
							if (Text.Length == 0 || (Text.Length == 1 && PlussMinusInText()))
							{
								switch (TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.WinCE:
									{
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0.0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0.00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0.000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}

									case enumTypeOfOperatingSystem.Win32NT:
									{
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0,0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0,00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0,000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
								}
							}
							else if (CommaOrDotInTextBox())
							{							
								switch (TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.Win32NT:	
									case enumTypeOfOperatingSystem.WinCE:
									{
										// Example: 30,2 with 2 decimals gives 4 - 2 - 1 = 1, so
										// 30,2 is drawn in TextBrush followed by a grey 0 and the
										// degree suffix.
										switch(Text.Length - iCommaOrDotNumber - 1)
										{
											case 0:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont ,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 1:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 2:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											case 1:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													case 1:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 2:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}	
												}
												break;
											}
											case 2:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													case 1:
													case 2:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
												TextGraphics.DrawString(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
								}
							}
							else
							{
								// No separator: the grey remainder carries the separator for this
								// system, then zeros and the degree suffix.
								switch (TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.WinCE:
									{
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(".0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(".00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(".000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}

									case enumTypeOfOperatingSystem.Win32NT:
									{
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(",0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(",00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(",000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
								}
							}
							break;
                        }

						// Serial numbers and scale factors show only the typed text in TextBrush,
						// with nothing in grey.
						case enumTypeOfCalculator.EnterSerialNumber_Calculator:
						case enumTypeOfCalculator.EnterScaleFactor:
						{
							TextGraphics.Clear(TextBackGroundColor);
							TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
							TextPictureBox.Image = TextBitmap;
							break;
						}

						// Percent editing: typed digits in TextBrush, and padding zeros plus the
						// percent sign in grey.
						case enumTypeOfCalculator.EnterPercentCalculator:
						{
							// A lone minus shows as -0% with 0 decimals, all in grey.
							if (Text.Length == 0 || (Text.Length == 1 && PlussMinusInText()))
							{
								switch (TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.WinCE:
									{
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0%",TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0.0%", TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0.00%", TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0.000%",TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}

									case enumTypeOfOperatingSystem.Win32NT:
									{
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0%",TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0,0%", TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0,00%", TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0,000%",TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
								}
							}
							else if (CommaOrDotInTextBox())
							{							
								switch (TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.Win32NT:	
									case enumTypeOfOperatingSystem.WinCE:
									{
										// Example: 12,34 with 2 decimals gives 5 - 2 - 1 = 2, so
										// only a grey % follows the typed text.
										switch(Text.Length - iCommaOrDotNumber - 1)
										{
											case 0:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														// With nothing left to pad, only the percent sign is
														// drawn in grey.
														TextGraphics.DrawString("%",TextFont ,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 1:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("0%",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 2:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("00%",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("000%",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											case 1:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													case 1:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("%",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 2:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("0%",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("00%",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}	
												}
												break;
											}
											case 2:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													case 1:
													case 2:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("%",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("0%",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
												TextGraphics.DrawString("%",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
								}
							}
							else
							{
								// No separator: example 8 with 1 decimal on WinCE shows 8 followed
								// by a grey .0%.
								switch (TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.WinCE:
									{
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString("%",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(".0%", TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(".00%", TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(".000%",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}

									case enumTypeOfOperatingSystem.Win32NT:
									{
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString("%",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(",0%",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(",00%",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(",000%",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
								}
							}
							break;
						}

						// Arc-second editing: the same grey padding rules, but without a unit.
						case enumTypeOfCalculator.EnterArcSecondCalculator:
						{
							// A lone minus with 0 decimals is drawn as -0 in grey.
							if (Text.Length == 0 || (Text.Length == 1 && PlussMinusInText()))
							{
								switch (TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.WinCE:
									{
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.Clear(TextBackGroundColor);
												// The zero stands in for the missing digits and is
												// drawn in grey.
												TextGraphics.DrawString(sText + "0",TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0.0", TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0.00", TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0.000",TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}

									case enumTypeOfOperatingSystem.Win32NT:
									{
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0",TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0,0", TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0,00", TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText + "0,000",TextFont,TextDisplayedNotWrittenBrush,1,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
								}
							}
							else if (CommaOrDotInTextBox())
							{							
								switch (TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.Win32NT:	
									case enumTypeOfOperatingSystem.WinCE:
									{
										// Example: 12,3 with 1 decimal gives 4 - 2 - 1 = 1, so
										// nothing needs padding and only the typed text is
										// visible.
										switch(Text.Length - iCommaOrDotNumber - 1)
										{
											case 0:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														// An empty grey string is drawn here, which adds
														// nothing visible; the typed text alone appears.
														TextGraphics.DrawString("",TextFont ,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 1:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("0",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 2:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("00",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("000",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											case 1:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													case 1:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													case 2:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("0",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("00",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}	
												}
												break;
											}
											case 2:
											{
												switch(iNumberOfDecimalsAfterComma)
												{
													case 0:
													case 1:
													case 2:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
													default:
													{
														TextGraphics.Clear(TextBackGroundColor);
														TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
														TextGraphics.DrawString("0",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
														TextPictureBox.Image = TextBitmap;
														break;
													}
												}
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);	
												TextGraphics.DrawString("",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
								}
							}
							else
							{
								// No separator: the grey remainder is the separator and zeros, or
								// nothing when there are 0 decimals.
								switch (TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.WinCE:
									{
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString("",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(".0", TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(".00", TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(".000",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}

									case enumTypeOfOperatingSystem.Win32NT:
									{
										switch(iNumberOfDecimalsAfterComma)
										{
											case 0:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString("",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 1:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(",0",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											case 2:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(",00",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
											default:
											{
												TextGraphics.Clear(TextBackGroundColor);
												TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
												TextGraphics.DrawString(",000",TextFont,TextDisplayedNotWrittenBrush,TextGraphics.MeasureString(sText,TextFont).Width,1);
												TextPictureBox.Image = TextBitmap;
												break;
											}
										}
										break;
									}
								}
							}
							break;
                        }
					}
					break;
				}
			}
		}
		#region Setting Methods
		/// <summary>
		/// Maps Environment.OSVersion.Platform to the class's own enum. WinCE and Win32NT keep
		/// their meaning; Win32S, Win32Windows and any other platform become NotSupportedOS. It
		/// writes the field as well as returning the value, and the constructors assign the result
		/// to the same field again.
		/// </summary>
		private enumTypeOfOperatingSystem DeterminTypeOfOperatingSystem()
		{
			// Read from the running process, so the separator follows the platform rather than the
			// culture settings.
			OperatingSystem os = Environment.OSVersion;
			PlatformID pid = os.Platform;
			// For any platform other than WinCE and Win32NT, every switch on TypeOfOperatingSystem
			// in this class finds no matching case.
			switch ( pid )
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
					TypeOfOperatingSystem= enumTypeOfOperatingSystem.NotSupportedOS;
					break;
			}
			// The field and the returned value are the same on every path.
			return TypeOfOperatingSystem;
		}

		/// <summary>
		/// Selects the separator character: comma for Win32NT, dot for WinCE, and none for
		/// NotSupportedOS.
		/// </summary>
		private enum enumTypeOfOperatingSystem
		{
			Win32NT,
			WinCE,
			NotSupportedOS
		};

		/// <summary>
		/// Kind of value being entered; it decides the display suffix, the padding and the digit
		/// limits.
		/// </summary>
		private enum enumTypeOfCalculator
		{
			EnterLength_Calculator,
			EnterSerialNumber_Calculator,
			EnterAngle_Calculator,
			EnterPercentCalculator,
			EnterScaleFactor,
			EnterArcSecondCalculator
		};


		#region LabelMethods
		/// <summary>
		/// Builds the display: a bitmap sized by TextBitmapSize with a Graphics on it, and a
		/// picture box of the same size added to the calling form, brought to front and placed at
		/// the panel location. It then creates the font and brushes and finally sets Text to empty.
		/// That last step raises TextChanged and draws the first frame, so every drawing object has
		/// to exist before it runs.
		/// </summary>
		private void LabelSettings()
		{
			Size sizeOfTextBitmap = new Size();
			// The size comes from the layout helper for this form, and the picture box takes the
			// same size below.
			sizeOfTextBitmap = mainMenuForm.gmc.calculatorMet.TextBitmapSize(callingWindowsForm);
			TextBitmap = new Bitmap(sizeOfTextBitmap.Width,sizeOfTextBitmap.Height);
			// Drawing goes to the bitmap, which is then shown through the picture box, rather than
			// painting the control directly.
			TextGraphics = Graphics.FromImage(TextBitmap);
			TextPictureBox = new PictureBox();           
			// From here on the form holds the picture box as a child control.
			callingWindowsForm.Controls.Add(TextPictureBox);
			TextPictureBox.Size = TextBitmap.Size;
			// Raised above the controls already on the form when this runs.
			TextPictureBox.BringToFront();	
			TextPictureBox.Location = mainMenuForm.gmc.calculatorMet.CalcPanelLocation(callingWindowsForm,bWithPlussMinus);
			// Tapping the display flips the focus mode; see TextPictureBox_MouseUp.
			TextPictureBox.MouseUp += new MouseEventHandler(TextPictureBox_MouseUp);
			// The same font is used for drawing and for MeasureString, so the grey remainder lines
			// up with the typed text.
			TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_40f);			
			TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
			TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;
			ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
			// Grey for characters that are shown but not typed.
			TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(162,162,162));
			ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);
			// Triggers the first DrawTextLabel. The mode is still the enum default, InFocus, so
			// the empty value appears highlighted with its zero pattern.
			Text = "";
		}
        #endregion LabelMethods

		/// <summary>
		/// Each tap on the display flips between InFocus and NotInFocus and repaints, so the user
		/// can switch between replacing and appending. Example: after typing 12, a tap highlights
		/// it, and pressing 3 then replaces it with 3.
		/// </summary>
		private void TextPictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					textPanelModeEnum = TextPanelMode.InFocus;
					break;
				}

				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					break;
				}
			}
			// Repaints without changing Text, so TextChanged is not raised by a tap.
			DrawTextLabel();
		}


		#region Buttons
		/// <summary>
		/// Creates each key through buttonMet.CalculatorButton and subscribes its Pressed handler,
		/// skipping any key whose field is already among the form's controls. Plus and minus keys
		/// exist only when bWithPlussMinus is true. The comma key is created for every kind except
		/// serial number.
		/// </summary>
		private void ButtonSettings()
		{

			// Guards against adding the same key to the form twice and subscribing its handler
			// twice.
			if (!callingWindowsForm.Controls.Contains(OneButton))
			{
				OneButton  = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.One);
				OneButton.Pressed += new EventHandler(OneButton_Pressed);
			}
			if (!callingWindowsForm.Controls.Contains(TwoButton))
			{
				TwoButton =  mainMenuForm.gmc.buttonMet.CalculatorButton(this.callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Two);
				TwoButton.Pressed += new EventHandler(TwoButton_Pressed);
			}

			if (!callingWindowsForm.Controls.Contains(ThreeButton))
			{
				ThreeButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this.callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Three);
				ThreeButton.Pressed += new EventHandler(ThreeButton_Pressed);
			}
			if (!callingWindowsForm.Controls.Contains(FourButton))
			{
				FourButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this.callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Four);
				FourButton.Pressed += new EventHandler(FourButton_Pressed);
			}
			if (!callingWindowsForm.Controls.Contains(FiveButton))
			{
				FiveButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this.callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Five);
				FiveButton.Pressed += new EventHandler(FiveButton_Pressed);
			}
			if (!callingWindowsForm.Controls.Contains(SixButton))
			{
				SixButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this.callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Six);
				SixButton.Pressed += new EventHandler(SixButton_Pressed);
			}
			// Without sign keys, PlussButton and MinusButton stay null; Dispose and the visibility
			// methods check for that.
			if (bWithPlussMinus == true)
			{
				if (!callingWindowsForm.Controls.Contains(PlussButton))
				{
					PlussButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this.callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Pluss);
					PlussButton.Pressed += new EventHandler(PlussButton_Pressed);
				}
			}
			if (!callingWindowsForm.Controls.Contains(SevenButton))
			{
				SevenButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this.callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Seven);
				SevenButton.Pressed += new EventHandler(SevenButton_Pressed);
			}
			if (!callingWindowsForm.Controls.Contains(EightButton))
			{
				EightButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this.callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Eight);
				EightButton.Pressed += new EventHandler(EightButton_Pressed);
			}
			if (!callingWindowsForm.Controls.Contains(NineButton))
			{
				NineButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this.callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Nine);
				NineButton.Pressed += new EventHandler(NineButton_Pressed);
			}
			if (bWithPlussMinus == true)
			{
				if (!callingWindowsForm.Controls.Contains(MinusButton))
				{
					MinusButton =  mainMenuForm.gmc.buttonMet.CalculatorButton(this.callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Minus);
					MinusButton.Pressed += new EventHandler(MinusButton_Pressed);
				}
			}
			if (!callingWindowsForm.Controls.Contains(ZeroButton))
			{
				ZeroButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this.callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Zero);
				ZeroButton.Pressed += new EventHandler(ZeroButton_Pressed);
			}		
			// The comma key's creation depends on the calculator kind, unlike the digit keys.
			if (!callingWindowsForm.Controls.Contains(CommaButton))
			{
				// This switch has no serial number case, so CommaButton stays null for that kind
				// and the subscription below is skipped.
				switch (TypeOfCalculator)
				{
					case enumTypeOfCalculator.EnterLength_Calculator:
					{
						CommaButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this.callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Comma);
						break;
					}

					case enumTypeOfCalculator.EnterAngle_Calculator:
					{
						CommaButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this.callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Comma);
						break;
					}

					case enumTypeOfCalculator.EnterArcSecondCalculator:
					{
						CommaButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this.callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Comma);
						break;
					}
					case enumTypeOfCalculator.EnterPercentCalculator:
					{
						CommaButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this.callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Comma);
						break;
					}
					case enumTypeOfCalculator.EnterScaleFactor:
					{
						CommaButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this.callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Comma);
						break;
					}
				}
				// Subscribes only when a comma key was actually created.
				if (CommaButton != null)
				{
					CommaButton.Pressed += new EventHandler(CommaButton_Pressed);
				}
			}

			// With no decimals allowed, the comma key still exists but is hidden.
			if (iNumberOfDecimalsAfterComma < 1 && CommaButton != null)
			{
				CommaButton.Visible = false;
			}

			// Backspace is created for every kind, including serial number.
			if (!callingWindowsForm.Controls.Contains(BackSpaceButton))
			{
				BackSpaceButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this.callingWindowsForm,bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.BackSpace);
				BackSpaceButton.Pressed += new EventHandler(BackSpaceButton_Pressed);
			}
		}
		#endregion Buttons
		#endregion Setting Methods

		#region EventMethods
		/// <summary>
		/// Adds this system's separator. In InFocus it replaces the value with 0 and the separator
		/// and switches to appending. In NotInFocus it adds the separator only if none is present
		/// and the text is shorter than the limit plus one, or plus two with a sign; an empty text
		/// or a lone sign gets a leading zero first. Example without sign and a limit of 4: 1234
		/// (length 4 &lt; 5) becomes 1234, on Win32NT.
		/// </summary>
		private void CommaButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					// A sign occupies one character, so the allowed length is one larger than in
					// the unsigned case.
					if (PlussMinusInText())
					{
						// The limit read here is the field as last stored. After a digit press
						// with a sign, OKToWrite has already added one to it, so the allowed
						// length becomes the base limit plus three.
						if (Text.Length < iMaxAllowableCharactersBeforeComma + 2 && !CommaOrDotInTextBox())
						{
							// Length 1 with a sign means only the sign has been typed, so the
							// result is -0 plus the separator. A minus is written whichever sign
							// character was there.
							if (Text.Length == 1)
							{
								switch(TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.WinCE:
									{
										Text = "-0.";			
										break;
									}
									case enumTypeOfOperatingSystem.Win32NT:
									{
										Text = "-0,";
										break;
									}
								}
							}
							else
							{
								// Appends the separator after the digits already typed.
								switch(TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.WinCE:
									{
										Text += ".";				
										break;
									}
									case enumTypeOfOperatingSystem.Win32NT:
									{
										Text += ",";
										break;
									}
								}
							}
						}
					}
					else
					{
						// Example with a limit of 4: 123 (length 3 < 5) becomes 123, or 123.
						// depending on the system.
						if (Text.Length < iMaxAllowableCharactersBeforeComma + 1 && !CommaOrDotInTextBox())
						{
							// Empty text gets a leading zero, so the value does not begin with a
							// bare separator.
							if (Text == "")
							{
								switch(TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.WinCE:
									{
										Text = "0.";			
										break;
									}
									case enumTypeOfOperatingSystem.Win32NT:
									{
										Text = "0,";
										break;
									}
								}
							}
							else
							{
								switch(TypeOfOperatingSystem)
								{
									case enumTypeOfOperatingSystem.WinCE:
									{
										Text += ".";				
										break;
									}
									case enumTypeOfOperatingSystem.Win32NT:
									{
										Text += ",";
										break;
									}
								}
							}
						}
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					// The highlighted value is discarded and replaced by 0 and the separator.
					// NotSupportedOS matches neither case, so the mode also stays InFocus.
					switch(TypeOfOperatingSystem)
					{
						case enumTypeOfOperatingSystem.WinCE:
						{
							textPanelModeEnum = TextPanelMode.NotInFocus;			
							Text = "0.";
							break;
						}
						case enumTypeOfOperatingSystem.Win32NT:
						{
							textPanelModeEnum = TextPanelMode.NotInFocus;
							Text = "0,";
							break;
						}
					}
					break;
				}
			}
		}

		/// <summary>
		/// In NotInFocus, deletes the last character through RemoveSign, which also removes the
		/// digit before a trailing separator. A lone sign is kept, because the signed branch
		/// deletes only when the length is above 1. In InFocus the whole value is cleared and the
		/// mode switches to appending.
		/// </summary>
		private void BackSpaceButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					// Example: -5 becomes -, and a further backspace leaves - unchanged.
					if (PlussMinusInText())
					{
						if (Text.Length > 1)
						{
							RemoveSign();
						}
					}
					else
					{
						// Empty text is accepted, since RemoveSign does nothing when the length is
						// 0.
						RemoveSign();
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					// Clearing a highlighted value takes a single press.
					textPanelModeEnum = TextPanelMode.NotInFocus;
					Text = "";
					break;
				}
			}
		}
                
		/// <summary>
		/// Raises MinusButtonPressed, then makes the value negative. In InFocus it replaces the
		/// value with a lone minus and switches to appending.
		/// </summary>
		private void MinusButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{					
					// Raised before the text changes in this mode as well.
					if (MinusButtonPressed != null)
					{
						this.MinusButtonPressed(this,EventArgs.Empty);
					}
					// With a sign present, the first character is replaced by a minus, so the code
					// treats the sign as sitting at index 0. Example: -12 stays -12.
					if (PlussMinusInText())
					{
						string sTextHolder = "-";
						// Copies every character after index 0, the same result as
						// Text.Substring(1).
						for (int i = 1; i < Text.Length; i++)
						{
							sTextHolder = sTextHolder + Text.Substring(i, 1);
						}
						Text = sTextHolder;
					}
					else
					{
						// Without a sign the minus is prefixed: 12,5 becomes -12,5, and an empty
						// text becomes -.
						Text = "-" + Text;
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					if (MinusButtonPressed != null)
					{
						this.MinusButtonPressed(this,EventArgs.Empty);
					}
					// The mode is switched before Text is set, so the lone minus is drawn in
					// editing mode as -0 plus the placeholder in grey.
					textPanelModeEnum = TextPanelMode.NotInFocus;
					Text = "-";
					break;
				}
			}
		}

		/// <summary>
		/// Raises PlussButtonPressed, then makes the value positive by dropping the sign. In
		/// InFocus it clears the value instead.
		/// </summary>
		private void PlussButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if (PlussButtonPressed != null)
					{
						this.PlussButtonPressed(this,EventArgs.Empty);
					}
					// Any plus or minus anywhere in the text counts as a sign here.
					if (PlussMinusInText())
					{
						// Drops the first character; for example, -12,5 becomes 12,5.
						string sTextHolder = "";
						for (int i = 1; i < Text.Length; i++)
						{
							sTextHolder = sTextHolder + Text.Substring(i, 1);
						}
						Text = sTextHolder;
					}
					else
					{
						// Reassigning the same text still runs the setter, so TextChanged fires
						// and the display repaints although the value is unchanged.
						Text = Text + "";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					if (PlussButtonPressed != null)
					{
						this.PlussButtonPressed(this,EventArgs.Empty);
					}
					// A highlighted value is cleared rather than made positive.
					textPanelModeEnum = TextPanelMode.NotInFocus;
					Text = "";
					break;
				}
			}
		}

		/// <summary>
		/// Every digit key follows this pattern: in InFocus the value is replaced by the digit and
		/// the mode switches to NotInFocus, and in NotInFocus the digit is appended only when
		/// OKToWrite allows it. Leading zeros are kept, so 0 then 5 gives 05.
		/// </summary>
		private void ZeroButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					// A refused digit leaves Text untouched, so TextChanged is not raised and
					// nothing is redrawn.
					if (OKToWrite())
					{
						Text += "0";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					// The mode is switched before Text is set, so the new digit is drawn in
					// editing style.
					textPanelModeEnum = TextPanelMode.NotInFocus;
					Text = "0";
					break;
				}
			}
		}

		/// <summary>
		/// Example with a lengths limit of 4 and no sign: 1234 has length 4, which is not below 4,
		/// so 9 is refused and the text stays as it is.
		/// </summary>
		private void NineButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if (OKToWrite())
					{
						Text+= "9";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					Text = "9";
					break;
				}
			}
		}

		/// <summary>
		/// Example with 2 decimals: 12,3 has its comma at index 2 and length 4 &lt; 2 + 1 + 2, so 8
		/// gives 12,38. A further digit is refused because 5 is not below 5.
		/// </summary>
		private void EightButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if (OKToWrite())
					{
						Text+= "8";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					Text = "8";
					break;
				}
			}
		}

		/// <summary>
		/// Example for a serial number: up to 8 characters can be typed, so a ninth 7 is refused;
		/// no separator or sign checks apply to that kind.
		/// </summary>
		private void SevenButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if (OKToWrite())
					{
						Text+= "7";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					Text = "7";
					break;
				}
			}
		}

		/// <summary>
		/// Example for a signed angle with an angles limit of 3: OKToWrite raises the limit to 4,
		/// so -12 accepts 6 to give -126, and further digits before the separator are then refused.
		/// </summary>
		private void SixButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if (OKToWrite())
					{
						Text+= "6";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					Text = "6";
					break;
				}
			}
		}

		/// <summary>
		/// Example for kind code 9 (scale factor, limit 3, no sign): 125 fills the limit, so
		/// another 5 is refused until a separator is added.
		/// </summary>
		private void FiveButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if (OKToWrite())
					{
						Text+= "5";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					Text = "5";
					break;
				}
			}
		}

		/// <summary>
		/// Pressing 4 in InFocus discards whatever is highlighted, including a value the owner
		/// assigned through Text, and starts a new value of 4.
		/// </summary>
		private void FourButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if (OKToWrite())
					{
						Text += "4";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					Text = "4";
					break;
				}
			}
		}

		/// <summary>
		/// A digit typed after a lone minus is appended after the sign, so - then 3 gives -3;
		/// OKToWrite counts the sign against the limit plus one.
		/// </summary>
		private void ThreeButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if (OKToWrite())
					{
						Text+= "3";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					Text = "3";
					break;
				}
			}
		}

		/// <summary>
		/// Example with 0 decimals and a separator present: 5, has its comma at index 1, and length
		/// 2 is not below 1 + 1 + 0, so no digit can follow the separator.
		/// </summary>
		private void TwoButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if (OKToWrite())
					{
						Text+= "2";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					Text = "2";
					break;
				}
			}
		}

		/// <summary>
		/// Example for arc seconds with 1 decimal on WinCE: 12345678 reaches the limit of 8. After
		/// the comma key makes it 12345678., one more 1 is accepted (9 &lt; 8 + 1 + 1), giving
		/// 12345678.1.
		/// </summary>
		private void OneButton_Pressed(object sender, EventArgs e)
		{
			switch (textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
				{
					if (OKToWrite())
					{
						Text+= "1";
					}
					break;
				}
				case TextPanelMode.InFocus:
				{
					textPanelModeEnum = TextPanelMode.NotInFocus;
					Text = "1";
					break;
				}
			}
		}
		#endregion
        
		#region HelpMethods
		/// <summary>
		/// Decides whether one more digit may be appended. It first recomputes the limit before the
		/// separator for the current kind, adding one when the text holds a sign so the sign does
		/// not use up a digit slot, and stores that limit in iMaxAllowableCharactersBeforeComma.
		/// Without a separator the whole length must stay below the limit; with one, it must stay
		/// below separator index + 1 + decimal count. Serial numbers check only the stored limit.
		/// </summary>
		internal bool OKToWrite()
		{
			bool bCommaOrDotInTextBox;
			// Called first so that iCommaOrDotNumber is current for the decimal test further down.
			bCommaOrDotInTextBox = CommaOrDotInTextBox();
			
			// Length, percent and scale factor kinds share the same limit logic.
			if (TypeOfCalculator == enumTypeOfCalculator.EnterLength_Calculator 
				|| TypeOfCalculator == enumTypeOfCalculator.EnterPercentCalculator 
				|| TypeOfCalculator == enumTypeOfCalculator.EnterScaleFactor)
			{
				// Signed and unsigned paths differ only by the extra one added to the limit.
				if (PlussMinusInText())
				{
					// Angle calculator adds 1 as we want 4 digit points stored as standard case, but here there is 
					// a plus or minus sign displayed on the screen. Now 5 digit positions are neded.

					if (iCalculatorType == 2)
					{
						// The sign-adjusted value is written to the field, so other readers such
						// as CommaButton_Pressed see the larger limit until the next call.
						iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset;	
						iMaxAllowableCharactersBeforeComma = iMaxAllowableCharactersBeforeComma + 1;
					}
					else if (iCalculatorType == 3)
					{
						iMaxAllowableCharactersBeforeComma = 9;	
						iMaxAllowableCharactersBeforeComma = iMaxAllowableCharactersBeforeComma + 1;
					}
					else
					{
						// Scale factor kinds use their stored kind-specific limit. Everything else
						// here, including percent calculators, reads the lengths parameter.
						iMaxAllowableCharactersBeforeComma = TypeOfCalculator == enumTypeOfCalculator.EnterScaleFactor ? iScaleFactorMaxCharactersBeforeComma : mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Lengths;	
						iMaxAllowableCharactersBeforeComma = iMaxAllowableCharactersBeforeComma + 1;
					}
					
					// Example: a limit of 4 plus the sign gives 5, so -123 (length 4) accepts a
					// digit and -1234 (length 5) is refused.
					if ((Text.Length < iMaxAllowableCharactersBeforeComma) && (bCommaOrDotInTextBox == false))
					{
						return true;
					}
					else if (Text.Length < iCommaOrDotNumber + 1 + iNumberOfDecimalsAfterComma)
					{
						// The test above uses iCommaOrDotNumber even when no separator exists and
						// the index may be stale; this check turns such a case into false.
						if (bCommaOrDotInTextBox == true)
						{
							return true;						
						}
					}
					return false;
				}
				else
				{
					// Without a sign the limit is the plain value for the type code, so a previous
					// signed call's extra one is undone here.
					if (iCalculatorType == 2)
					{
						iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset;	
					}
					else if (iCalculatorType == 3)
					{
						iMaxAllowableCharactersBeforeComma = 9;	
					}
					else
					{
						iMaxAllowableCharactersBeforeComma = TypeOfCalculator == enumTypeOfCalculator.EnterScaleFactor ? iScaleFactorMaxCharactersBeforeComma : mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Lengths;	
					}
					
					// Example with a limit of 4: 123 accepts a digit, 1234 does not, and 1234,5
					// with 2 decimals accepts one more.
					if ((Text.Length < iMaxAllowableCharactersBeforeComma) && (bCommaOrDotInTextBox == false))
					{
						return true;
					}
					else if (Text.Length < iCommaOrDotNumber + 1 + iNumberOfDecimalsAfterComma)
					{
						// As in the signed branch, a stale separator index cannot give true
						// without a separator.
						if (bCommaOrDotInTextBox == true)
						{
							return true;						
						}
					}
					return false;
				}
				
			}
			else if (TypeOfCalculator == enumTypeOfCalculator.EnterAngle_Calculator || TypeOfCalculator == enumTypeOfCalculator.EnterArcSecondCalculator)
			{
				// Angle and arc-second kinds pick their limit by kind rather than by
				// iCalculatorType alone.
				if (PlussMinusInText())
				{
					if (iCalculatorType == 2)
					{
						iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset;	
						iMaxAllowableCharactersBeforeComma++;
					}
					else if (TypeOfCalculator == enumTypeOfCalculator.EnterArcSecondCalculator)
					{
						// Arc-second calculators keep 8 digits before the separator, which becomes
						// 9 with a sign.
						iMaxAllowableCharactersBeforeComma = 8;
						iMaxAllowableCharactersBeforeComma++;
					}
					else
					{
						// Angle calculators read the angles parameter and add one for the sign.
						iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Angles;
						iMaxAllowableCharactersBeforeComma++;
					}

					// Example: an angles limit of 3 becomes 4 with a sign, so -90 (length 3)
					// accepts another digit.
					if (Text.Length < iMaxAllowableCharactersBeforeComma && bCommaOrDotInTextBox == false)
					{
						return true;
					}
					else if (Text.Length < iCommaOrDotNumber + 1 + iNumberOfDecimalsAfterComma)
					{
						if (bCommaOrDotInTextBox == true)
						{
							return true;						
						}
					}
					return false;
				}
				else
				{
					if (iCalculatorType == 2)
					{
						iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset;	
					}
					else if (TypeOfCalculator == enumTypeOfCalculator.EnterArcSecondCalculator)
					{
						iMaxAllowableCharactersBeforeComma = 8;
					}
					else
					{
						iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Angles;
					}

					// Unsigned angles and arc seconds compare the length directly against the
					// limit.
					if (Text.Length < iMaxAllowableCharactersBeforeComma && bCommaOrDotInTextBox == false)
					{
						return true;
					}
					else if (Text.Length < iCommaOrDotNumber + 1 + iNumberOfDecimalsAfterComma)
					{
						if (bCommaOrDotInTextBox == true)
						{
							return true;						
						}
					}
					return false;
				}
			}
			else if (TypeOfCalculator == enumTypeOfCalculator.EnterSerialNumber_Calculator)
			{
				// Serial numbers have no separator or sign handling; only the limit of 8 set by
				// the constructor applies.
				if (Text.Length < iMaxAllowableCharactersBeforeComma)
				{
					return true;
				}
				return false;
			}
			// Every value of enumTypeOfCalculator is handled above, so this line returns false
			// only for a kind outside that set.
			return false;
		}

		/// <summary>
		/// Scans for the first comma or dot, accepting either one whatever the system, and on a
		/// match records its index in iCommaOrDotNumber as a side effect. With no match the index
		/// keeps its old value. Example: -0,5 returns true with index 2.
		/// </summary>
		internal bool CommaOrDotInTextBox()
		{
			bool bCommaOrDotInTextBox = false;		
			// Stops at the first separator, so a second one, if present, is ignored.
			for (int i = 0; i < Text.Length; i++)
			{  
				if ((Text.Substring(i, 1) == ",") || (Text.Substring(i, 1) == "."))
				{
					bCommaOrDotInTextBox = true;
					// This side effect is what DrawTextLabel and OKToWrite use to count the
					// decimals typed.
					iCommaOrDotNumber = i;
					break;
				}
			}
			return bCommaOrDotInTextBox;
		}

		/// <summary>
		/// True when a plus or minus appears anywhere in the text, not only at its start.
		/// </summary>
		internal bool PlussMinusInText()
		{
			bool bPlussMinusInText = false;
			// Empty text returns false because the loop never runs.
			for (int i = 0; i < Text.Length; i++)
			{  
				if ((Text.Substring(i, 1) == "+") || (Text.Substring(i, 1) == "-"))
				{
					bPlussMinusInText = true;
					break;
				}
			}
			return bPlussMinusInText;
		}
        
		/// <summary>
		/// Deletes the last character. When that character is this system's separator, the one
		/// before it goes too, so 12, becomes 1 and 0, becomes empty. A trailing separator of the
		/// other system is removed alone like an ordinary character. Empty text and NotSupportedOS
		/// leave the text unchanged.
		/// </summary>
		internal void RemoveSign()
		{
			// Guards the Substring and Remove calls, which would throw on an empty string.
			if (Text.Length > 0)
			{
				// The separator to look for depends on the system: dot on WinCE, comma on Win32NT.
				switch (TypeOfOperatingSystem)
				{
					case enumTypeOfOperatingSystem.WinCE:
					{

						// Checks whether the last character is the WinCE separator.
						if (Text.Substring(Text.Length-1,1) == ".")
						{
							// A lone separator has nothing before it, so only one character is
							// removed.
							if (Text.Length >= 2)
							{							
								Text = Text.Remove(Text.Length-2,2);						
							}
							else
							{
								Text = Text.Remove(Text.Length-1,1);						
							}
						}
						else
						{
							Text = Text.Remove(Text.Length-1,1);						
						}
						break;
					}
					// Same handling with a comma as the separator.
					case enumTypeOfOperatingSystem.Win32NT:
					{
						// Example: -0, becomes -, because the comma and the zero before it are
						// removed together.
						if (Text.Substring(Text.Length-1,1) == ",")
						{
							if (Text.Length >= 2)
							{							
								Text = Text.Remove(Text.Length-2,2);						
							}
							else
							{
								Text = Text.Remove(Text.Length-1,1);						
							}
						}
						else
						{
							Text = Text.Remove(Text.Length-1,1);						
						}
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Counts the characters that are 0, dot, comma or minus and returns true when every
		/// character is one of them. An empty string gives 0 == 0 and so returns true. -0,00
		/// returns true, while +0 or 0,01 returns false.
		/// </summary>
		private bool StringContainsOnlyZero(string stringToCheckForZero)
		{
			bool boolIsZero;
			int iNumberOfZeros = 0;
			for (int i = 0; i < stringToCheckForZero.Length; i ++)
			{
				// Separators count as zeros, so 0. and 0,000 both pass.
				if (stringToCheckForZero.Substring(i,1) == "0" || stringToCheckForZero.Substring(i,1) == "." || stringToCheckForZero.Substring(i,1) == ",")
				{
					iNumberOfZeros = iNumberOfZeros + 1;
				}
				// A minus is counted too, so -0 and a lone - both count as zero.
				if (stringToCheckForZero.Substring(i,1) == "-")
				{
					iNumberOfZeros = iNumberOfZeros + 1;
				}
			}

			// True only when every character was one of the counted ones.
			if (stringToCheckForZero.Length == iNumberOfZeros)
			{
				boolIsZero = true;
			}
			else
			{ 
				boolIsZero = false;
			}
			return boolIsZero;
		}

		/// <summary>
		/// An empty entry, a lone minus, or any combination of zeros and separators all count as
		/// zero here.
		/// </summary>
		internal bool EnteredNumberIsZero
		{
			get
			{
				return StringContainsOnlyZero(Text);
			}
		}
		#endregion HelpMethods

		#region VisibilityMethods
		/// <summary>
		/// Hides the display and every key that was created. Nothing is disposed, so SetVisible can
		/// show them again.
		/// </summary>
		internal void SetInVisible()
		{
			if (TextPictureBox != null)
			{
				TextPictureBox.Visible = false;
			}
            
			if (OneButton != null)
			{
				OneButton.Visible = false;
			}
			if (TwoButton != null)
			{
				TwoButton.Visible = false;
			}
			if (ThreeButton != null)
			{
				ThreeButton.Visible = false;
			}
			if (FourButton != null)
			{
				FourButton.Visible = false;
			}
			if (FiveButton != null)
			{
				FiveButton.Visible = false;
			}
			if (SixButton != null)
			{
				SixButton.Visible = false;
			}
			if (SevenButton != null)
			{
				SevenButton.Visible = false;
			}
			if (EightButton != null)
			{
				EightButton.Visible = false;
			}
			if (NineButton != null)
			{
				NineButton.Visible = false;
			}
			if (ZeroButton != null)
			{
				ZeroButton.Visible = false;
			}
			if (PlussButton != null)
			{
				PlussButton.Visible = false;
			}
			if (MinusButton != null)
			{
				MinusButton.Visible = false;
			}
			if (CommaButton != null)
			{
				CommaButton.Visible = false;
			}
			if (BackSpaceButton != null)
			{
				BackSpaceButton.Visible = false;
			}
		}

		/// <summary>
		/// Shows the display and every key that was created. It does not check
		/// iNumberOfDecimalsAfterComma, so a comma key hidden by ButtonSettings for zero decimals
		/// is shown as well.
		/// </summary>
		internal void SetVisible()
		{
			if (TextPictureBox != null)
			{
				TextPictureBox.Visible = true;
			}
            
			if (OneButton != null)
			{
				OneButton.Visible = true;
			}
			if (TwoButton != null)
			{
				TwoButton.Visible = true;
			}
			if (ThreeButton != null)
			{
				ThreeButton.Visible = true;
			}
			if (FourButton != null)
			{
				FourButton.Visible = true;
			}
			if (FiveButton != null)
			{
				FiveButton.Visible = true;
			}
			if (SixButton != null)
			{
				SixButton.Visible = true;
			}
			if (SevenButton != null)
			{
				SevenButton.Visible = true;
			}
			if (EightButton != null)
			{
				EightButton.Visible = true;
			}
			if (NineButton != null)
			{
				NineButton.Visible = true;
			}
			if (ZeroButton != null)
			{
				ZeroButton.Visible = true;
			}
			if (PlussButton != null)
			{
				PlussButton.Visible = true;
			}
			if (MinusButton != null)
			{
				MinusButton.Visible = true;
			}
			if (CommaButton != null)
			{
				CommaButton.Visible = true;
			}
			if (BackSpaceButton != null)
			{
				BackSpaceButton.Visible = true;
			}
		}
		#endregion VisibilityMethods
	}
}
