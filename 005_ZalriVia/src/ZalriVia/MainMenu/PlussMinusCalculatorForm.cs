/*
 * Provides a numeric keypad form that edits one text value, allows a single plus or minus
 * operation between two numbers, and hands the result back to the form that opened it. One
 * constructor writes back to a Calculator control, the other to whichever X, Y or Z field is
 * focused on a CoordinateCalculatorForm. Both constructors run Initialize, which reads
 * mainMenuForm, so that field must be set first. Every text change goes through the CalculatorText
 * setter, which redraws the off-screen bitmap shown in TextPictureBox. The save button checks the
 * text against the sign and maximum rules, writes it to the caller, re-enables the caller and then
 * tears this form down through DisposeAndClose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu
{
    internal class PlussMinusCalculatorForm : ZalriViaForm
    {
        #region Variable Declarations

        /// <summary>
        /// Backing store for CalculatorText. It is only changed through the property setter, so
        /// each change is redrawn at once.
        /// </summary>
        private string sText;

        /// <summary>
        /// Display state of the text panel. InFocus draws the value highlighted, and the next key
        /// press replaces the whole value instead of appending to it. NotInFocus draws plain text,
        /// and key presses append to it.
        /// </summary>
        private enum TextPanelMode
        {
            InFocus,
            NotInFocus
        }

		/// <summary>
		/// Graphics created over TextBitmap in Initialize; DrawTextLabel paints into it and then
		/// reassigns the bitmap to TextPictureBox.Image.
		/// </summary>
		private System.Drawing.Graphics TextGraphics;
		private System.Drawing.Bitmap TextBitmap;
		private PictureBoxButton NextButton;
		private Brush TextBrush;
		/// <summary>
		/// When true, OKToGoToCalc rejects a parsed value below zero before it is saved.
		/// </summary>
		private bool bMustBePositive;
		private int iCalculatorTextBoxDistanceFromPanelSide;
        private PictureBox TextPictureBox;
		/// <summary>
		/// Current TextPanelMode. Clicking the text panel toggles it; a key press made while it is
		/// InFocus sets it back to NotInFocus.
		/// </summary>
		private TextPanelMode textPanelModeEnum;
		private Font TextFont;
        
		private Brush ChosenTextBrush;
		private Brush TextDisplayedNotWrittenBrush;
		private Brush ChosenBackGroundBrush;

        private Color TextBackGroundColor;
        
        //Units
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
        private PictureBoxButton PlussButton;
        private PictureBoxButton MinusButton;
        private PictureBoxButton EqualsButton;
        //
        private PictureBoxButton BackButton;
        
        /// <summary>
        /// Platform class returned by DeterminTypeOfOperatingSystem. RemoveSign uses it to choose
        /// which separator character triggers a two-character delete.
        /// </summary>
        private enum enumTypeOfOperatingSystem
        {
            Win32NT,
            WinCE,
            NotSupportedOS

        }

        private CoordinateCalculatorForm coordinateCalculatorForm;
        private enumTypeOfOperatingSystem TypeOfOperatingSystem;
        /// <summary>
        /// Set only by the coordinate constructor; NextButton_Pressed uses it to write to
        /// coordinateCalculatorForm instead of calculatorToWriteTo.
        /// </summary>
        private bool bCoordinateCalculator;

        /// <summary>
        /// Selects the upper limit stored in fMaximumValue during Initialize.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum TypeOfValue
        {
            DiggingHeight,
            DitchWidth,
            HeightCanalStartCanalFloor,
            LengthCanalFloor,
            Coordinate
        }

		/// <summary>
		/// Form that is made visible, enabled and activated again when this form closes through
		/// either the save or the cancel button.
		/// </summary>
		private ZalriViaForm callingForm;
        /// <summary>
        /// Calculator control that receives the result. It is assigned only by the first
        /// constructor; the coordinate constructor leaves it null and never reaches the code that
        /// uses it.
        /// </summary>
        private Calculator calculatorToWriteTo;
        
        /// <summary>
        /// Largest value the save button accepts. A parsed value equal to it still passes, because
        /// the check is a strict greater-than.
        /// </summary>
        private double fMaximumValue; 

		private System.ComponentModel.IContainer components = null;

        #endregion

		#region Code

	    /// <summary>
	    /// Builds the calculator for a single Calculator control. mainMenuForm is assigned before
	    /// Initialize because Initialize reads its graphic parameters and helpers. CalculatorText
	    /// is assigned after Initialize, because its setter draws through TextGraphics, which
	    /// Initialize creates.
	    /// </summary>
	    internal PlussMinusCalculatorForm(MainMenuForm mainMenuFormIncoming, 
                                          ZalriViaForm zalriViaFormIncoming, 
                                          Calculator calculatorIncoming, 
                                          bool bMustBePositiveIncoming,
                                          TypeOfValue typeOfValueIncoming)
	    {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
	        iCalculatorTextBoxDistanceFromPanelSide = mainMenuForm.graphicParameters.CalculatorButtonDistanceFromSide;

	        bMustBePositive = bMustBePositiveIncoming;
            callingForm = zalriViaFormIncoming;
            calculatorToWriteTo = calculatorIncoming;

	        // Only RemoveSign reads this value, to decide how backspace treats a trailing
	        // separator.
	        TypeOfOperatingSystem = DeterminTypeOfOperatingSystem();
	        
			Initialize(typeOfValueIncoming);
            CalculatorText = calculatorIncoming.Text;
		}

        /// <summary>
        /// Initialize methods to be called in all the constructors
        /// </summary>
        private void Initialize(TypeOfValue typeOfValueIncoming)
        {
            // Creates the form's buttons, the text bitmap and its picture box, the brushes and the
            // title text, then picks the maximum allowed value from the value type. It is shared
            // by both constructors and must run before any CalculatorText assignment.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
	        ButtonSettings();
	        // The text panel is 620 pixels wide minus the panel side distance, and as tall as the
	        // configured text box height. Both the bitmap and the picture box take this size.
	        Size sizeOfTextPanel = new Size(620 - mainMenuForm.graphicParameters.CalculatorPanelDistanceFromSide, mainMenuForm.graphicParameters.CalculatorTextBoxHeight);

	        // The panel starts unhighlighted, so the first digit pressed is appended to the
	        // incoming value.
	        textPanelModeEnum = TextPanelMode.NotInFocus;
            TextBitmap = new Bitmap(sizeOfTextPanel.Width, sizeOfTextPanel.Height);
	        TextGraphics = Graphics.FromImage(TextBitmap);

	        TextPictureBox = new PictureBox();
	        Controls.Add(TextPictureBox);
	        TextPictureBox.Size = TextBitmap.Size;
			// Places the text panel 10 pixels from the left edge, below the form tracking label:
			// label top offset plus label height plus the configured gap.
			TextPictureBox.Location = new Point(10,mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.CalculatorPanelDistanceFromFormTrackingLabel);

	        TextPictureBox.MouseUp += TextPictureBox_MouseUp;

	        TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_40f);

	        // TextBrush and ChosenTextBrush draw the value in the normal and the highlighted
	        // state; ChosenBackGroundBrush fills the highlight rectangle.
	        TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
            TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;
			ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(162, 162, 162));
            ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);
            


            // Draws the calculator title at the configured side distance and 100 pixels from the
            // top onto the form's own graphics surface.
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Navigation_Calculator,
                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f),
                                                  new SolidBrush(TextBackGroundColor),
                                                  mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                  100f);
            
            // The four measurement types all use the 40.0 value passed through
            // mainMenuForm.ex.Return_Right_MeasUnit. Coordinate allows up to 1E11, and any other
            // value falls back to 10000.
            switch (typeOfValueIncoming)
            {
                case TypeOfValue.DiggingHeight:
                    this.fMaximumValue = mainMenuForm.ex.Return_Right_MeasUnit(40.0f);
                    break;
                case TypeOfValue.DitchWidth:
                    this.fMaximumValue = mainMenuForm.ex.Return_Right_MeasUnit(40.0f);
                    break;
                case TypeOfValue.LengthCanalFloor:
                    this.fMaximumValue = mainMenuForm.ex.Return_Right_MeasUnit(40.0f);
                    break;
                case TypeOfValue.HeightCanalStartCanalFloor:
                    this.fMaximumValue = mainMenuForm.ex.Return_Right_MeasUnit(40.0f);
                    break;
                case TypeOfValue.Coordinate:
                    this.fMaximumValue = 1E11;
                    break;
                default:
                    this.fMaximumValue = 10000.0f;
                    break;
            }
            
            // Raising the text picture box last keeps it above the other controls added to this
            // form.
            this.BringToFront();
            TextPictureBox.BringToFront();
        }
        
        /// <summary>
        /// Builds the calculator for a coordinate form. TypeOfOperatingSystem is not assigned here,
        /// so it keeps its default enum value, Win32NT, and RemoveSign behaves accordingly. The
        /// starting text is copied from the coordinate field that currently has focus.
        /// </summary>
        internal PlussMinusCalculatorForm(MainMenuForm mainMenuFormIncoming,
                                          CoordinateCalculatorForm coordinateFormIncoming, 
                                          bool bMustBePositiveIncoming,
                                          TypeOfValue typeOfValueIncoming)
        {
            InitializeComponent();
            bCoordinateCalculator = true; 
            mainMenuForm = mainMenuFormIncoming;
			iCalculatorTextBoxDistanceFromPanelSide = mainMenuForm.graphicParameters.CalculatorButtonDistanceFromSide;

            bMustBePositive = bMustBePositiveIncoming;
            callingForm = coordinateFormIncoming;
            coordinateCalculatorForm = coordinateFormIncoming;
            Initialize(typeOfValueIncoming);

            // If the focus value matches none of the three cases, CalculatorText is not assigned
            // and sText stays at its default.
            switch (coordinateFormIncoming.textBoxFocues)
            {
                case CoordinateCalculatorForm.TextBoxFocus.XTextBox:
                    CalculatorText = coordinateFormIncoming.sText_X;
                    break;
                case CoordinateCalculatorForm.TextBoxFocus.YTextBox:
                    CalculatorText = coordinateFormIncoming.sText_Y;
                    break;
                case CoordinateCalculatorForm.TextBoxFocus.ZTextBox:
                    CalculatorText = coordinateFormIncoming.sText_Z;
                    break;
            }      
        }


	    /// <summary>
	    /// Clicking the text panel toggles the highlight. DrawTextLabel is called directly because
	    /// the text itself does not change, so the property setter does not repaint.
	    /// </summary>
	    private void TextPictureBox_MouseUp(object sender, MouseEventArgs e)
	    {
			switch(textPanelModeEnum)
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
		/// Every assignment repaints the panel in whichever mode is current at that moment. This is
		/// why the key handlers set textPanelModeEnum before they assign the new text.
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
		/// Clears the bitmap to the panel background and redraws the text at offset (1,1). InFocus
		/// first fills a rectangle inset 5 pixels on every side, so a 600 by 80 bitmap gets a 590
		/// by 70 highlight.
		/// </summary>
		private void DrawTextLabel()
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.InFocus:
					TextGraphics.Clear(TextBackGroundColor);      
					TextGraphics.FillRectangle(ChosenBackGroundBrush,5,5,TextBitmap.Width-10,TextBitmap.Height-10);
					TextGraphics.DrawString(sText,TextFont,ChosenTextBrush,1,1);
					// The same bitmap object is reassigned to Image after each redraw, so the
					// picture box shows the new content.
					TextPictureBox.Image = TextBitmap;
					break;
				case TextPanelMode.NotInFocus:
					TextGraphics.Clear(TextBackGroundColor);
					TextGraphics.DrawString(sText,TextFont,TextBrush,1,1);
					TextPictureBox.Image = TextBitmap;
					break;
			}
		}

        /// <summary>
        /// Maps Environment.OSVersion.Platform to the form's own platform enum. Win32S,
        /// Win32Windows and every other platform map to NotSupportedOS. The method stores the
        /// result in the field and also returns it.
        /// </summary>
        private enumTypeOfOperatingSystem DeterminTypeOfOperatingSystem()
        {
            OperatingSystem os = Environment.OSVersion;
            PlatformID pid = os.Platform;
            
            switch (pid)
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
        /// Creates the cancel, save and fifteen keypad buttons through the library helper, with
        /// this form as their owner, and wires each Pressed event to its handler. DisposeAndClose
        /// detaches these handlers again.
        /// </summary>
        private void ButtonSettings()
        {
          
			Point PanelLocationPoint = this.Location;
			Rectangle BackRect = new Rectangle(PanelLocationPoint.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                                               this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                               mainMenuForm.graphicParameters.MenuBackButtonWidth,
                                               mainMenuForm.graphicParameters.MenuBackButtonHeight);

			
            BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm,
                this,ButtonSettingsMethods.SaveButtonTypes.Calculator);
            NextButton.Pressed += NextButton_Pressed;

            //Units
            OneButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.One);
            OneButton.Pressed += OneButton_Pressed;

            TwoButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Two);
            TwoButton.Pressed += TwoButton_Pressed;

            ThreeButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Three);
            ThreeButton.Pressed += ThreeButton_Pressed;

            FourButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Four);
            FourButton.Pressed += FourButton_Pressed;

            FiveButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Five);
            FiveButton.Pressed += FiveButton_Pressed;

            SixButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Six);
            SixButton.Pressed += SixButton_Pressed;
            
            PlussButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Pluss);
            PlussButton.Pressed += PlussButton_Pressed;

            SevenButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Seven);
            SevenButton.Pressed += SevenButton_Pressed;

            EightButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Eight);
            EightButton.Pressed += EightButton_Pressed;

            NineButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Nine);
            NineButton.Pressed += NineButton_Pressed;

            MinusButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Minus);
            MinusButton.Pressed += MinusButton_Pressed;

            ZeroButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Zero);
            ZeroButton.Pressed += ZeroButton_Pressed;

            CommaButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Comma);
            CommaButton.Pressed += CommaButton_Pressed;

            BackSpaceButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.BackSpace);
            BackSpaceButton.Pressed += BackSpaceButton_Pressed;

            EqualsButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.EqualsButton);
            EqualsButton.Pressed += EqualsButton_Pressed;
        }
  
        private bool OKToGoToCalc()
        {
            if(CalculatorText.Length>0)
            {
                try
                {
                    double fThickness = Convert.ToDouble(CalculatorText);
                    if(bMustBePositive)
                    {
                        if(fThickness<0)
                        {
                            TellNumberNotValid();
                            return false;
                        }
                        else
                            return true;
                    }
                    else
                        return true;
                }
                catch
                {
                    // A parse failure lands here; for example "5." fails on a culture whose
                    // decimal separator is a comma, and the same message is shown as for other
                    // invalid input.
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

        private void TellNumberNotValid()
        {
            new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart) { Visible = true }.Activate();
        }

		/// <summary>
		/// The form is disabled before validation. On the rejection and too-large paths this method
		/// only opens a message form and does not enable the form again itself.
		/// </summary>
		private void NextButton_Pressed(object sender, EventArgs e)
		{
            this.Enabled = false;
            if(OKToGoToCalc())
            {
                // The text is parsed a second time here; OKToGoToCalc has already confirmed that
                // it parses.
                if (Convert.ToDouble(this.CalculatorText) > fMaximumValue)
                {
                    new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_TooBigFirstPart, mainMenuForm.allTextStrings.Navigation_TooBigSecondPart) { Visible = true }.Activate();
                }
                else
                {
                    // The coordinate path writes to the X, Y or Z property chosen by the
                    // coordinate form's current focus.
                    if(bCoordinateCalculator)
                    {
                        switch (coordinateCalculatorForm.textBoxFocues)
                        {
                            case CoordinateCalculatorForm.TextBoxFocus.XTextBox:
                                coordinateCalculatorForm.CalculatorText_X = this.CalculatorText;
                                break;
                            case CoordinateCalculatorForm.TextBoxFocus.YTextBox:
                                coordinateCalculatorForm.CalculatorText_Y = this.CalculatorText;
                                break;
                            case CoordinateCalculatorForm.TextBoxFocus.ZTextBox:
                                coordinateCalculatorForm.CalculatorText_Z = this.CalculatorText;
                                break;
                        }
                    }
                    else
                    {
                        // The target Calculator's mode is set before its Text, the same order this
                        // form uses for its own panel.
                        calculatorToWriteTo.textPanelModeEnum = Calculator.TextPanelMode.NotInFocus;
                        calculatorToWriteTo.Text = this.CalculatorText;
                    }
                    // The caller is shown and reactivated before this form is disposed, so control
                    // goes back to it once this form closes.
                    callingForm.Visible = true;
                    callingForm.Enabled = true;
                    callingForm.Activate();
                    DisposeAndClose();
                }
            }
		}

		#region Method handlers for units
		
        /// <summary>
        /// The comma key always appends a dot. A separator is allowed when the text has none yet,
        /// or when an operator is present and the part after it has none. For example, "3.5+"
        /// becomes "3.5+.", while "3.5+2.1" is left unchanged.
        /// </summary>
        private void CommaButton_Pressed(object sender,System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
                    // PlussMinusInTextBox returns true for empty text, but that case has already
                    // passed the first test because empty text contains no separator.
                    if (!CommaOrDotInText(CalculatorText) || (PlussMinusInTextBox() && !CommainLastPart()))
					{
						CalculatorText = CalculatorText + ".";
					}
					break;

				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					// While highlighted, the key replaces the whole value with "." and leaves
					// highlight mode.
					CalculatorText = ".";
					break;
			}
		}

        /// <summary>
        /// Splits on '+' and '-' and checks only the second piece for a separator. For "1+2.5" it
        /// checks "2.5" and returns true; without an operator it returns false.
        /// </summary>
        private bool CommainLastPart()
        {
            bool bReturnValue = false;
            if(PlussMinusInTextBox())
            {
                char[] cPlussMinusChars = new char[2] {'+','-'};
                string[] sParts = CalculatorText.Split(cPlussMinusChars);
                if(sParts.Length>1)
                {
                    if(CommaOrDotInText(sParts[1]))
                    {
                        bReturnValue = true;
                    }
                }
                return bReturnValue;
            }
            return bReturnValue;
        }

        /// <summary>
        /// Accepts both ',' and '.' as separators and stops at the first one found.
        /// </summary>
        internal bool CommaOrDotInText(string sIncoming)
        {
            bool bFlagComma = false;
            for(int i=0; i<sIncoming.Length; i++)
            {
                if( sIncoming.Substring(i,1) == "," || sIncoming.Substring(i,1) == ".")
                {
                    bFlagComma = true;
					break;
                }
            }
            return bFlagComma;
        }

        /// <summary>
        /// Returns true when the text contains '+' or '-', and also when the text is empty. Because
        /// of the empty case, the operator keys do nothing on an empty value.
        /// </summary>
        internal bool PlussMinusInTextBox()
        {
            bool bPlussMinusFlag = false;
            char[] cCharacters = this.CalculatorText.ToCharArray();
            for(int i=0; i<cCharacters.Length; i++)
            {
                if(cCharacters[i] == '+' || cCharacters[i]== '-')
                {
                    bPlussMinusFlag = true; 
                    break;
                }
            }
            if (this.CalculatorText.Length == 0)
            {
                bPlussMinusFlag = true;
            }
            return bPlussMinusFlag;
        }

        /// <summary>
        /// Same scan as PlussMinusInTextBox, limited to '+'. EqualsButton_Pressed uses it to choose
        /// addition; when it returns false, subtraction is used.
        /// </summary>
        internal bool PlussInTextBox()
        {
            bool bPlussFlag = false;
            char[] cCharacters = this.CalculatorText.ToCharArray();
            for (int i = 0; i < cCharacters.Length; i++)
            {
                if (cCharacters[i] == '+')
                {
                    bPlussFlag = true;
                    break;
                }
            }
            if (this.CalculatorText.Length == 0)
            {
                bPlussFlag = true;
            }
            return bPlussFlag;
        }

        /// <summary>
        /// Same scan limited to '-', and also true for empty text.
        /// </summary>
        internal bool MinusInTextBox()
        {
            bool bMinuseFlag = false;
            char[] cCharacters = this.CalculatorText.ToCharArray();
            for (int i = 0; i < cCharacters.Length; i++)
            {
                if (cCharacters[i] == '-')
                {
                    bMinuseFlag = true;
                    break;
                }
            }
            if (this.CalculatorText.Length == 0)
            {
                bMinuseFlag = true;
            }
            return bMinuseFlag;
        }

        /// <summary>
        /// While the value is unhighlighted, backspace deletes through RemoveSign. While it is
        /// highlighted, backspace clears the value and leaves highlight mode.
        /// </summary>
        private void BackSpaceButton_Pressed(object sender, System.EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (TextPanelMode.NotInFocus):
                    RemoveSign();
                    break;
                case (TextPanelMode.InFocus):
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "";
                    break;
            }


        }

		/// <summary>
		/// Cancel returns to the calling form without writing anything back, then disposes this
		/// form.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{		 
		    callingForm.Visible = true;
            callingForm.Activate();
            callingForm.Enabled = true;
            DisposeAndClose();
		}

        /// <summary>
        /// The operator is added only when the text has no operator yet and is not empty. While
        /// highlighted, the key replaces the value with "+"; with a value such as "5+3" already
        /// present, it does nothing in either mode.
        /// </summary>
        private void PlussButton_Pressed(object sender, System.EventArgs e)
        {
            if (!PlussMinusInTextBox()) 
            {
                switch (textPanelModeEnum)
                {
                    case TextPanelMode.NotInFocus:
                        CalculatorText = CalculatorText + "+";
                        break;
                    case TextPanelMode.InFocus:
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        CalculatorText = "+";
                        break;
                }
            }
        }

        /// <summary>
        /// Same rules as the plus key. A value can therefore start with "-" only through highlight
        /// mode, which replaces a sign-free value with "-".
        /// </summary>
        private void MinusButton_Pressed(object sender, System.EventArgs e)
        {
            if (!PlussMinusInTextBox()) 
            {
                switch (textPanelModeEnum)
                {
                    case TextPanelMode.NotInFocus:
                        CalculatorText = CalculatorText + "-";
                        break;
                    case TextPanelMode.InFocus:
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        CalculatorText = "-";
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluates a single "a+b" or "a-b" expression and replaces the text with the result
        /// rounded to three decimals. For example, "12.5+3" splits into "12.5" and "3" and gives
        /// "15.5", and "7-2" has no '+' and so gives "5". Text that does not split into two
        /// numbers, such as "-5+3", whose first piece is empty, throws inside the try and is left
        /// unchanged.
        /// </summary>
        private void EqualsButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;
            
            double fFirst = 0;
            double fSecond = 0;
            if (CalculatorText.Length > 0) 
            {
                char[] cPlussMinusChars = new char[2] { '+', '-' };
                // Splitting on both operator characters means only the first two pieces are used;
                // any further pieces are ignored.
                string[] sParts = CalculatorText.Split(cPlussMinusChars);
                if (sParts.Length > 1)
                {
                    try
                    {
                        fFirst = System.Convert.ToDouble(sParts[0]);
                        fSecond = System.Convert.ToDouble(sParts[1]);
                        if (PlussInTextBox()) 
                        {
                            CalculatorText = System.Convert.ToString(System.Math.Round((fFirst + fSecond), 3));
                        }
                        else 
                        {
                            CalculatorText = System.Convert.ToString(System.Math.Round((fFirst - fSecond), 3));
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // The form is disabled during evaluation and always enabled again here, whether or not
            // parsing succeeded.
            this.Enabled = true;
        }

		/// <summary>
		/// Each digit key follows the same pattern. While unhighlighted, the digit is appended only
		/// if OKToWrite allows it. While highlighted, the mode is cleared first and the value is
		/// then replaced by the digit, so the repaint shows plain text.
		/// </summary>
		private void ZeroButton_Pressed(object sender,System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
					if(OKToWrite())
					{
						CalculatorText = CalculatorText + "0";
					}
					break;

				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "0";
					break;
			}
		}

		private void NineButton_Pressed(object sender,System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
					if(OKToWrite())
					{
						CalculatorText = CalculatorText + "9";
					}
					break;

				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "9";
					break;
			}
		}

		private void EightButton_Pressed(object sender,System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
					if(OKToWrite())
					{
						CalculatorText = CalculatorText + "8";
					}
					break;

				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "8";
					break;
			}
		}

		private void SevenButton_Pressed(object sender,System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
					if(OKToWrite())
					{
						CalculatorText = CalculatorText + "7";
					}
					break;

				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "7";
					break;
			}
		}

		private void SixButton_Pressed(object sender,System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
					if(OKToWrite())
					{
						CalculatorText = CalculatorText + "6";
					}
					break;

				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "6";
					break;
			}
		}

		private void FiveButton_Pressed(object sender,System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
					if(OKToWrite())
					{
						CalculatorText = CalculatorText + "5";
					}
					break;

				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "5";
					break;
			}
		}

		private void FourButton_Pressed(object sender,System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
					if(OKToWrite())
					{
						CalculatorText = CalculatorText + "4";
					}
					break;

				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "4";
					break;
			}
		}

		private void ThreeButton_Pressed(object sender,System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
					if(OKToWrite())
					{
						CalculatorText = CalculatorText + "3";
					}
					break;

				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "3";
					break;
			}
		}

		private void TwoButton_Pressed(object sender,System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
					if(OKToWrite())
					{
						CalculatorText = CalculatorText + "2";
					}
					break;

				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "2";
					break;
			}
		}

	    private void OneButton_Pressed(object sender,System.EventArgs e)
		{
			switch(textPanelModeEnum)
			{
				case TextPanelMode.NotInFocus:
					if(OKToWrite())
					{
						CalculatorText = CalculatorText + "1";
					}
					break;

				case TextPanelMode.InFocus:
					textPanelModeEnum = TextPanelMode.NotInFocus;
					CalculatorText = "1";
					break;
			}
		}

		#endregion

        /// <summary>
        /// Backspace logic. It removes the last character, except when the last character is the
        /// platform's checked separator: '.' on WinCE, ',' on Win32NT. In that case the separator
        /// and the character before it are removed together, so "1.5," becomes "1.5" on Win32NT. A
        /// lone separator is removed alone. On NotSupportedOS nothing is removed.
        /// </summary>
        internal void RemoveSign()
        {
            if (this.CalculatorText.Length > 0)
            {
                switch (TypeOfOperatingSystem)
                {
                    case (enumTypeOfOperatingSystem.WinCE):
                        if (this.CalculatorText.Substring(this.CalculatorText.Length - 1, 1) == ".")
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
                    case (enumTypeOfOperatingSystem.Win32NT):
                        if (this.CalculatorText.Substring(this.CalculatorText.Length - 1, 1) == ",")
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
                    default:
                        break;

                }
            }
        }

        #region Disposal

        /// <summary>
        /// Detaches the button and panel handlers and disposes the graphics, bitmap, brushes,
        /// buttons and picture boxes. It then hands the form itself to
        /// UseFulDisposeMethods.CloseAndDispose. Both exit buttons call it as their last step.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (TextGraphics != null)
            {
                TextGraphics.Dispose();
            }
            if (TextBitmap != null)
            {
                TextBitmap.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

			if (TextPictureBox != null)
			{
				TextPictureBox.Dispose();
			}

			if(ChosenTextBrush != null)
			{
				ChosenTextBrush.Dispose();
			}

			if(TextDisplayedNotWrittenBrush != null)
			{
				TextDisplayedNotWrittenBrush.Dispose();
			}

			if(ChosenBackGroundBrush != null)
			{
				ChosenBackGroundBrush.Dispose();
			}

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
            if (NineButton != null)
            {
                NineButton.Dispose();
            }
            if (ZeroButton != null)
            {
                ZeroButton.Dispose();
            }
            if (CommaButton != null)
            {
                CommaButton.Dispose();
            }
            if (BackSpaceButton != null)
            {
                BackSpaceButton.Dispose();
            }
            if (PlussButton != null)
            {
                PlussButton.Dispose();
            }
            if (MinusButton != null)
            {
                MinusButton.Dispose();
            }
            if (EqualsButton != null)
            {
                EqualsButton.Dispose();
            }
			if(BackButton != null)
			{
				BackButton.Dispose();
			}
			
			if(PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			
			// Handlers are detached by checking each control field for null, so a control that was
			// never created is skipped.
			if(TextPictureBox != null)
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
            if (PlussButton != null)
            {
                PlussButton.Pressed -= PlussButton_Pressed;
            }
            if (MinusButton != null)
            {
                MinusButton.Pressed -= MinusButton_Pressed;
            }
            if (EqualsButton != null)
            {
                EqualsButton.Pressed -= EqualsButton_Pressed;
            }

            if (TextGraphics != null)
            {
                TextGraphics.Dispose();
            }
            if (TextBitmap != null)
            {
                TextBitmap.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

			if (TextPictureBox != null)
			{
				TextPictureBox.Dispose();
			}

			if(ChosenTextBrush != null)
			{
				ChosenTextBrush.Dispose();
			}

			if(TextDisplayedNotWrittenBrush != null)
			{
				TextDisplayedNotWrittenBrush.Dispose();
			}

			if(ChosenBackGroundBrush != null)
			{
				ChosenBackGroundBrush.Dispose();
			}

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
            if (NineButton != null)
            {
                NineButton.Dispose();
            }
            if (ZeroButton != null)
            {
                ZeroButton.Dispose();
            }
            if (CommaButton != null)
            {
                CommaButton.Dispose();
            }
            if (BackSpaceButton != null)
            {
                BackSpaceButton.Dispose();
            }
            if (PlussButton != null)
            {
                PlussButton.Dispose();
            }
            if (MinusButton != null)
            {
                MinusButton.Dispose();
            }
            if (EqualsButton != null)
            {
                EqualsButton.Dispose();
            }
			if(BackButton != null)
			{
				BackButton.Dispose();
			}
			
			if(PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
            // Closing and final disposal of the form are left to the shared helper, after all
            // owned resources are released.
            UseFulDisposeMethods.CloseAndDispose(this);
		}
        #endregion

        /// <summary>
        /// Limits digits after the separator to three. If an operator is present, only the piece
        /// after it is checked. For "1.23" the fraction "23" has two digits, so a third may be
        /// added. For "1.234" or "4.5+1.678" the fraction has three digits and the key is refused.
        /// Text without a separator has no length limit.
        /// </summary>
        private bool OKToWrite()
        {
            string sText = this.CalculatorText;
            if (sText.Length == 0)
            {
                return true;                
            }
            else
            {
                if (this.PlussMinusInTextBox())
                {
                    char[] cPlussMinus = new char[2] { '+', '-' };
                    string[] sParts = this.CalculatorText.Split(cPlussMinus);
                    // A text containing an operator always splits into at least two pieces, so
                    // index 1 exists here.
                    if (sParts.Length > 0)
                    {
                        sText = sParts[1];
                    }
                }

                if (this.CommaOrDotInText(sText))
                {
                    char[] cCommaDot = new char[2] { '.', ',' };
                    string[] sComaParts = sText.Split(cCommaDot);
                    if (sComaParts.Length > 1)
                    {
                        if (sComaParts[sComaParts.Length - 1].Length < 3)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (sComaParts[0].Length < 3)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Designer-style disposal of the components container before the base form's disposal
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Vinducode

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
