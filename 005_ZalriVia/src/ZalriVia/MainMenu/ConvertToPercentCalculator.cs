/*
 * Shows a numeric keypad form whose single text value can be typed, turned into a percentage and
 * then handed to a Calculator. Each digit, comma, divide and backspace button edits
 * CalculatorText, and every assignment to that property redraws the text panel at once. The
 * panel's InFocus or NotInFocus mode decides whether the next key replaces the whole text or
 * appends to it, and clicking the panel toggles the mode. The Next button validates the text,
 * checks it against fMaximumValue, writes it into calculatorToWriteTo, re-shows callingForm and
 * calls DisposeAndClose. The Back button takes the same exit without writing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Windows.Forms;

using System.Drawing;
using System.Reflection;


using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;


namespace ZalriVia.MainMenu
{
    /// <summary>
    /// Every action on this form starts from a button's Pressed event or the text panel's MouseUp
    /// event. Each handler reads and rewrites the shared text through CalculatorText and shows
    /// message forms rather than throwing.
    /// </summary>
    internal class ConvertToPercentCalculator : ZalriViaForm
    {
        ///////////////////////////////////////////////////////////////////////////////////
        // Beginning of Variables
        private string sText;

        // Graphics and stuff
        private Graphics TextGraphics;
        /// <summary>
        /// The off-screen image that TextGraphics draws into and TextPictureBox displays. The
        /// constructor sizes it from calculatorMet.TextBitmapSize and DisposeAndClose releases it.
        /// </summary>
        private Bitmap TextBitmap;

        /// <summary>
        /// The upper limit that NextButton_Pressed checks after parsing. Both TypeOfValue cases set
        /// it to 9999, so "9999" is accepted and "10000" brings up the too-big message.
        /// </summary>
        private float fMaximumValue;

        /// <summary>
        /// When true, OKToGoToCalc refuses any parsed value below zero. Zero itself passes.
        /// </summary>
        private bool bMustBePositive;
        private int iCalculatorTextBoxDistanceFromPanelSide;

        /// <summary>
        /// Never assigned before first use, so it starts as InFocus, the first TextPanelMode
        /// member. In that state the panel is drawn highlighted and the next key replaces the whole
        /// text.
        /// </summary>
        private TextPanelMode textPanelModeEnum;

        /// <summary>
        /// The save button. Its handler is the only path that writes a value back to
        /// calculatorToWriteTo.
        /// </summary>
        private PictureBoxButton NextButton;

        /// <summary>
        /// Text colour used when the panel is NotInFocus. It is built from
        /// CalculatorTextBoxForeColor.
        /// </summary>
        private Brush TextBrush;
        /// <summary>
        /// Fills the whole bitmap before each redraw. The constructor also uses it as the header's
        /// text colour.
        /// </summary>
        private Color TextBackGroundColor;
        private PictureBox TextPictureBox;
        private Font TextFont;

        /// <summary>
        /// ChosenTextBrush and ChosenBackGroundBrush are used only when DrawTextLabel draws the
        /// InFocus state.
        /// </summary>
        private Brush ChosenTextBrush;
        private Brush TextDisplayedNotWrittenBrush;
        private Brush ChosenBackGroundBrush;
        // End of Variables
        ///////////////////////////////////////////////////////////////////////////////////
        #region Button Variables
        private PictureBoxButton OneButton;
        /// <summary>
        /// The ten digit buttons all follow the pattern described at ZeroButton_Pressed and differ
        /// only in the character they write.
        /// </summary>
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
        /// Always writes "." into the text, whatever the platform. RemoveSign and CommaOrDotInText
        /// also recognise ",".
        /// </summary>
        private PictureBoxButton CommaButton;
        private PictureBoxButton BackSpaceButton;

        /// <summary>
        /// Inserts the ":" separator that splits a ratio into two parts, as in "3:4".
        /// </summary>
        private PictureBoxButton DividedButton;

        /// <summary>
        /// Cancel button: it returns to callingForm without writing a value.
        /// </summary>
        private PictureBoxButton BackButton;

        /// <summary>
        /// Both conversion buttons come from GetRatioToPercentButton with different
        /// TypeOfRatioToPercentButton values. The first turns "a:b" into 100*a/b and the second
        /// turns degrees into 100*tan.
        /// </summary>
        private PictureBoxButton RatioToPercentButton;
        private PictureBoxButton DegToPercentButton;
        #endregion
        ///////////////////////////////////////////////////////////////////////////////////
        // Common variables used in CE and WM programs
        private enumTypeOfOperatingSystem TypeOfOperatingSystem;

        // A reference to the calling form
        private ZalriViaForm callingForm;
        // Reference to the calculator to write results to
        private Calculator calculatorToWriteTo;

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum TypeOfValue
        {
            /// <summary>
            /// The caller picks a TypeOfValue. In the code shown its only effect is the choice of
            /// fMaximumValue in the constructor.
            /// </summary>
            SlopeZ,
            SlopeX
        }

        // only used in Designer
        private System.ComponentModel.IContainer components;
        // End of Variables
        ///////////////////////////////////////////////////////////////////////////////////

        internal ConvertToPercentCalculator(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, Calculator calculatorIncoming, bool bMustBePositiveIncoming, TypeOfValue typeOfValueIncoming)
        {
            // Runs first so the designer's size and DPI scaling are in place before the window
            // settings and button factories below lay out controls.
            InitializeComponent();

            // Must be set before anything else below, since graphicParameters, gmc and
            // allTextStrings are all reached through mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;

            iCalculatorTextBoxDistanceFromPanelSide = mainMenuForm.graphicParameters.CalculatorButtonDistanceFromSide;

            // Read only by OKToGoToCalc when Next is pressed.
            bMustBePositive = bMustBePositiveIncoming;

            // Sets instances of forms
            callingForm = zalriViaFormIncoming;
            // This Calculator receives the accepted text in NextButton_Pressed and nothing
            // earlier.
            calculatorToWriteTo = calculatorIncoming;

            // Creates buttons
            TypeOfOperatingSystem = DeterminTypeOfOperatingSystem();

            // TypeOfOperatingSystem was set just before this line. It has to exist before any
            // backspace, because RemoveSign branches on it.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Creates and wires every button. It needs mainMenuForm and the standard window
            // settings already in place, because the factories take this form and mainMenuForm as
            // arguments.
            ButtonSettings();

            // The text bitmap's size comes from calculatorMet, based on this form.
            Size TextBitmapSize = mainMenuForm.gmc.calculatorMet.TextBitmapSize(this);

            TextBitmap = new Bitmap(TextBitmapSize.Width, TextBitmapSize.Height);
            // TextGraphics has to exist before CalculatorText is first assigned at the end of the
            // constructor, because the setter draws immediately.
            TextGraphics = Graphics.FromImage(TextBitmap);
            TextPictureBox = new PictureBox();
            // The picture box is added to Controls here and positioned just below. It shows
            // TextBitmap after each redraw in DrawTextLabel.
            this.Controls.Add(TextPictureBox);
            TextPictureBox.Size = TextBitmap.Size;
            // The location comes from calculatorMet.CalcPanelLocation. It receives the same false
            // flag that ButtonSettings passes to each CalculatorButton call.
            TextPictureBox.Location = mainMenuForm.gmc.calculatorMet.CalcPanelLocation(this, false);
            // A click on the panel toggles focus mode. See TextPictureBox_MouseUp.
            TextPictureBox.MouseUp += new MouseEventHandler(TextPictureBox_MouseUp);

            // Sets textbox font
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_40f);

            // Both colours come from graphicParameters, so the panel matches the other calculator
            // text boxes.
            TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
            TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;

            // White text on a green fill marks the panel as InFocus.
            ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            // Not read by the drawing code shown here. It is only disposed in DisposeAndClose.
            TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(162, 162, 162));

            ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);

            // Writes header
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Navigation_Calculator,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f),
                new SolidBrush(TextBackGroundColor),
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                40f
                );

            // Copied into a local only so the switch below can choose the maximum from it.
            TypeOfValue valueTypeVariable = typeOfValueIncoming;

            // Both listed cases give 9999. A TypeOfValue outside the two names would leave
            // fMaximumValue at 0, and then any positive entry would get the too-big message.
            switch (valueTypeVariable)
            {
                case TypeOfValue.SlopeX:
                    fMaximumValue = 9999f;
                    break;
                case TypeOfValue.SlopeZ:
                    fMaximumValue = 9999f;
                    break;
            }

            // Brings the form and then the text panel forward, so the panel sits above the form's
            // own drawn background.
            this.BringToFront();
            TextPictureBox.BringToFront();

            // Assigning through the property, and not sText, draws the empty panel at once.
            // Because the mode is still the default InFocus, the panel first appears highlighted
            // green.
            CalculatorText = "";
        }

        /// <summary>
        /// Clicking the panel only flips the mode and redraws. The text itself stays the same.
        /// </summary>
        private void TextPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            // If textbox is not selected (InFocus), click on it should change this
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    textPanelModeEnum = TextPanelMode.InFocus;
                    break;
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    break;
            }

            // Redraws so the highlight appears or disappears straight after the click.
            DrawTextLabel();
        }

        /// <summary>
        /// Every edit goes through this property. Assigning a value stores it and calls
        /// DrawTextLabel synchronously, so one assignment means one redraw. Reading it before the
        /// constructor's last line would return null, since sText has no initialiser.
        /// </summary>
        internal string CalculatorText
        {
            set
            {
                sText = value;
                // Because of this call, TextGraphics, TextBitmap and TextPictureBox must all exist
                // before the first assignment.
                DrawTextLabel();
            }
            get
            {
                // Returns the stored string directly. Callers such as PlussMinusInTextBox rely on
                // it being "" rather than null once the form is built.
                return (sText);
            }
        }
        /// <summary>
        /// Repaints the panel bitmap from sText according to textPanelModeEnum and then reassigns
        /// it to the picture box.
        /// </summary>
        private void DrawTextLabel()
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    // In InFocus the whole bitmap is first cleared to the normal background
                    // colour. The next line then paints a green block inside it, leaving a 5-pixel
                    // frame of the background colour.
                    TextGraphics.Clear(this.TextBackGroundColor);
                    // The block is inset 5 pixels on each side. On a 300x80 bitmap, for example,
                    // it covers 290x70 starting at (5,5).
                    TextGraphics.FillRectangle(this.ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                    // The text is drawn at (1,1) in both modes, so it starts over the 5-pixel
                    // frame rather than inside the green block.
                    TextGraphics.DrawString(sText, TextFont, ChosenTextBrush, 1F, 1F);
                    // Assigning the bitmap to Image again after drawing makes the picture box show
                    // the new content.
                    TextPictureBox.Image = TextBitmap;
                    break;
                case TextPanelMode.NotInFocus:
                    // NotInFocus drawing has no highlight block, only the background colour and
                    // the normal text brush.
                    TextGraphics.Clear(TextBackGroundColor);
                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1F, 1F);
                    TextPictureBox.Image = TextBitmap;
                    break;
            }
        }

        /// <summary>
        /// Maps Environment.OSVersion.Platform onto the form's own three-value enum. WinCE and
        /// Win32NT are recognised, while Win32S, Win32Windows and every other platform become
        /// NotSupportedOS. The method also assigns the field itself as a side effect before
        /// returning it.
        /// </summary>
        private enumTypeOfOperatingSystem DeterminTypeOfOperatingSystem()
        {
            System.OperatingSystem OSInfo = Environment.OSVersion;
            System.PlatformID platformId = OSInfo.Platform;

            switch (platformId)
            {
                // RemoveSign treats "." as the decimal mark for WinCE and "," for Win32NT.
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
                // Covers any other PlatformID value, such as Unix. For NotSupportedOS, RemoveSign
                // does nothing.
                default:
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS;
                    break;
            }

            return TypeOfOperatingSystem;
        }

        /// <summary>
        /// InFocus means the panel is selected and the next key replaces the whole text. NotInFocus
        /// means keys append to it.
        /// </summary>
        private enum TextPanelMode
        {
            InFocus,
            NotInFocus
        }

        /// <summary>
        /// Only RemoveSign reads this value. It picks which character counts as the decimal mark
        /// when deleting.
        /// </summary>
        private enum enumTypeOfOperatingSystem
        {
            Win32NT,
            WinCE,
            NotSupportedOS
        }

        /// <summary>
        /// Gets each button from a gmc.buttonMet factory and attaches a Pressed handler.
        /// DisposeAndClose removes every handler added here using a matching delegate, so a new
        /// button needs an entry in both places.
        /// </summary>
        private void ButtonSettings()
        {
            ////////////////////////////////////////////////////
            // Backbutton

            BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);

            // Event setting for button            
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);


            ////////////////////////////////////////////////////
            // Savebutton

            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);            
            // Event setting for button            
            this.NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);

            ////////////////////////////////////////////////////
            // Buttons in calculator

            OneButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.One);
            // The false argument and the CalculatorButtonType value are passed straight to the
            // factory, which places and labels the button. The same pattern repeats for every key
            // below.
            OneButton.Pressed += new System.EventHandler(this.OneButton_Pressed);

            TwoButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Two);
            TwoButton.Pressed += new System.EventHandler(this.TwoButton_Pressed);

            ThreeButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Three);
            ThreeButton.Pressed += new System.EventHandler(this.ThreeButton_Pressed);

            FourButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Four);
            FourButton.Pressed += new System.EventHandler(this.FourButton_Pressed);

            FiveButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Five);
            FiveButton.Pressed += new System.EventHandler(this.FiveButton_Pressed);

            SixButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Six);
            SixButton.Pressed += new System.EventHandler(this.SixButton_Pressed);

            SevenButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Seven);
            SevenButton.Pressed += new System.EventHandler(this.SevenButton_Pressed);

            EightButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Eight);
            EightButton.Pressed += new System.EventHandler(this.EightButton_Pressed);

            NineButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Nine);
            NineButton.Pressed += new System.EventHandler(this.NineButton_Pressed);

            ZeroButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Zero);
            ZeroButton.Pressed += new System.EventHandler(this.ZeroButton_Pressed);

            CommaButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Comma);
            CommaButton.Pressed += new System.EventHandler(this.CommaButton_Pressed);

            BackSpaceButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.BackSpace);
            BackSpaceButton.Pressed += new System.EventHandler(this.BackSpaceButton_Pressed);

            DividedButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.DividedButton);
            // The divide key only inserts a ":" separator. The conversions that read it are in
            // RatioToPercentButton_Pressed.
            DividedButton.Pressed += new System.EventHandler(this.DividedButton_Pressed);

            // A ratio entry such as "3:4" becomes 75 when this button is pressed.
            RatioToPercentButton = mainMenuForm.gmc.buttonMet.GetRatioToPercentButton(mainMenuForm, this, ButtonSettingsMethods.TypeOfRatioToPercentButton.dividedtopercent);
            RatioToPercentButton.Pressed += new System.EventHandler(this.RatioToPercentButton_Pressed);

            // The same factory produces the degrees button, chosen by degtopercent. Its handler
            // uses tangent, so "45" becomes 100.
            DegToPercentButton = mainMenuForm.gmc.buttonMet.GetRatioToPercentButton(mainMenuForm, this, ButtonSettingsMethods.TypeOfRatioToPercentButton.degtopercent);
            DegToPercentButton.Pressed += new System.EventHandler(this.DegToPercentButton_Pressed);
        }

        /// <summary>
        /// Returns true only when the text is non-empty, parses as a float with Convert.ToSingle
        /// under the current culture, and passes the sign rule. In each failing case it shows a
        /// message form and returns false. Examples: "" gives the not-valid message, "3:4" fails to
        /// parse and gives the not-valid message, and "-2" with bMustBePositive gives the
        /// must-be-positive message.
        /// </summary>
        private bool OKToGoToCalc()
        {
            if(CalculatorText.Length > 0)
            {
                try
                {
                    // A ratio that has not been converted, such as "3:4", cannot be parsed and
                    // lands in the catch below. The user therefore has to convert it before
                    // saving.
                    float fTemp = System.Convert.ToSingle(CalculatorText);

                    if(bMustBePositive == true)
                    {
                        // The check is strictly below zero, so "0" passes even when
                        // bMustBePositive is set.
                        if(fTemp < 0)
                        {
                            TellThingsHaveBeenChosenForm tellThings
                                = new TellThingsHaveBeenChosenForm(
                                    this,
                                    mainMenuForm,
                                    mainMenuForm.allTextStrings.Navigation_MustBePosFirstPart,
                                    mainMenuForm.allTextStrings.Navigation_MustBePosSecondPart);

                            // The message form is made visible and activated, not shown modally.
                            // The method returns false straight away and leaves the text as it is.
                            tellThings.Visible = true;
                            tellThings.Activate();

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
                    // Any parse failure lands here, including overflow for strings too large for a
                    // float, and shows the same not-valid pair of texts.
                    TellThingsHaveBeenChosenForm tellThings
                        = new TellThingsHaveBeenChosenForm(
                            this,
                            mainMenuForm,
                            mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart,
                            mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);

                    tellThings.Visible = true;
                    tellThings.Activate();

                    return false;
                }
            }
            else
            {
                // An empty entry gets the same not-valid message as an unparsable one.
                TellNumberNotValid();
                return false;
            }
        }

        /// <summary>
        /// Shows the not-valid message as a non-modal form built from the two Navigation_NotAValid
        /// strings.
        /// </summary>
        private void TellNumberNotValid()
        {
            TellThingsHaveBeenChosenForm tellThings
                = new TellThingsHaveBeenChosenForm(
                    this,
                    mainMenuForm,
                    mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart,
                    mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);

            tellThings.Visible = true;
            tellThings.Activate();

        }

        /// <summary>
        /// Saves only when OKToGoToCalc succeeds and the parsed value does not exceed
        /// fMaximumValue. On success it writes the text to the target calculator, brings the
        /// calling form back and closes this form.
        /// </summary>
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            // The form is disabled as soon as Next is pressed. This handler sets Enabled again
            // only by way of the success path, where the form is disposed.
            this.Enabled = false;

            // When this returns true, the text is known to parse, so the Convert.ToSingle in the
            // maximum check below works on the same string and cannot fail.
            if(OKToGoToCalc() == true)
            {
                // Tests against MaximumValue
                if (System.Convert.ToSingle(CalculatorText) > fMaximumValue)
                {
                    // Tells number is too big
                    TellThingsHaveBeenChosenForm tellThings
                    = new TellThingsHaveBeenChosenForm(
                        this,
                        mainMenuForm,
                        mainMenuForm.allTextStrings.Navigation_TooBigFirstPart,
                        mainMenuForm.allTextStrings.Navigation_TooBigSecondPart);

                    // The too-big message uses the same non-modal pattern. The text and the target
                    // calculator are left unchanged.
                    tellThings.Visible = true;
                    tellThings.Activate();
                }
                else
                {
                    // The target's panel mode is set to NotInFocus before its Text is assigned.
                    calculatorToWriteTo.textPanelModeEnum = Calculator.TextPanelMode.NotInFocus;
                    // Passes the text exactly as typed, for example "12.5", and not the parsed
                    // float.
                    calculatorToWriteTo.Text = CalculatorText;

                    // The calling form is made visible, enabled and activated before this form is
                    // torn down, so focus has somewhere to go.
                    callingForm.Visible = true;
                    callingForm.Enabled = true;
                    callingForm.Activate();

                    // Must be the last step. After it no field of this form may be used.
                    DisposeAndClose();
                }
            }
        } // End of NextButton_Pressed

        /// <summary>
        /// Always inserts "." rather than ",". In NotInFocus it appends only when the text has no
        /// decimal mark yet, or when a ":" or "-" separator is present and the part after it has
        /// none. For example, "3.5" is refused, "3.5:4" becomes "3.5:4.", and "3:4.5" is refused.
        /// In InFocus it replaces the text with "." and switches to NotInFocus.
        /// </summary>
        private void CommaButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    // For empty text both conditions are true, so the first "." is accepted.
                    // PlussMinusInTextBox also returns true for "".
                    if ((CommaOrDotInText(CalculatorText) == false) || (PlussMinusInTextBox() == true && CommainLastPart() == false))
                    {
                        CalculatorText += ".";
                    }
                    else
                    {
                        // Nothing to do, comma Button is not enabled
                    }
                    break;
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    // Replacing the text and switching to NotInFocus means the next key appends
                    // after the ".".
                    CalculatorText = ".";
                    break;
            }
        }

        /// <summary>
        /// Returns true only when a ":" or "-" separator is present and the second of the split
        /// parts contains a decimal mark. For "3:4.5", the parts are "3" and "4.5", so it returns
        /// true.
        /// </summary>
        private bool CommainLastPart()
        {
            bool bRetVal = false;

            // Splitts string first
            if (PlussMinusInTextBox() == true)
            {
                // Splits on both separators, just as OKToWrite, EqualsButton_Pressed and
                // RatioToPercentButton_Pressed do.
                char[] cSplitField = { ':', '-' };
                string[] sTempArray = CalculatorText.Split(cSplitField);
                // Empty text reaches this point, because PlussMinusInTextBox returns true for "".
                // Splitting "" yields one part, so the check here returns false rather than
                // indexing a missing part.
                if (sTempArray.Length > 1)
                {
                    if (CommaOrDotInText(sTempArray[1]) == true)
                    {
                        bRetVal = true;
                    }
                }

                return (bRetVal);
            }
            else
                return (bRetVal);
        }

        /// <summary>
        /// Scans one character at a time and stops at the first "," or ".". An empty string returns
        /// false.
        /// </summary>
        internal bool CommaOrDotInText(string sIncoming)
        {
            bool bRetVal = false;
            for (int iii = 0; iii < sIncoming.Length; iii++)
            {
                if ((sIncoming.Substring(iii, 1) == ",") || (sIncoming.Substring(iii, 1) == "."))
                {
                    bRetVal = true;
                    break;
                }
            }
            return (bRetVal);
        }

        /// <summary>
        /// Returns true when the text holds ":" or "-". It also returns true for empty text.
        /// Callers therefore treat an empty entry like one that already has a separator, so
        /// DividedButton_Pressed refuses to start the text with ":".
        /// </summary>
        internal bool PlussMinusInTextBox()
        {
            bool bRetVal = false;
            char[] cTempArray = CalculatorText.ToCharArray();
            for (int iii = 0; iii < cTempArray.Length; iii++)
            {
                if (cTempArray[iii] == ':' || cTempArray[iii] == '-')
                {
                    bRetVal = true;
                    break;
                }
            }
            // This empty check comes after the loop and overrides its false result. The loop finds
            // nothing in "" anyway.
            if (CalculatorText.Length == 0)
                bRetVal = true;
            return (bRetVal);
        }

        /// <summary>
        /// Like PlussMinusInTextBox but looks for ":" only. It also returns true for empty text, so
        /// RatioToPercentButton_Pressed goes on to try splitting "".
        /// </summary>
        internal bool DivideInTextBox()
        {
            bool bRetVal = false;
            char[] cTempArray = CalculatorText.ToCharArray();
            foreach (char cTemp in cTempArray)
            {
                if (cTemp == ':')
                {
                    bRetVal = true;
                    break;
                }
            }
            if (CalculatorText.Length == 0)
                bRetVal = true;
            return (bRetVal);
        }
        /// <summary>
        /// Like DivideInTextBox but looks for "-" only, and likewise returns true for empty text.
        /// </summary>
        internal bool MinusInTextBox()
        {
            bool bRetVal = false;
            char[] cTempArray = CalculatorText.ToCharArray();
            foreach (char cTemp in cTempArray)
            {
                if (cTemp == '-')
                {
                    bRetVal = true;
                    break;
                }
            }
            if (CalculatorText.Length == 0)
                bRetVal = true;
            return (bRetVal);
        }

        /// <summary>
        /// In NotInFocus, deletes from the end through RemoveSign. In InFocus, clears everything
        /// and switches to NotInFocus, so the next digit starts fresh.
        /// </summary>
        private void BackSpaceButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    RemoveSign();
                    break;
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "";
                    break;
            }
        }

        /// <summary>
        /// Leaves calculatorToWriteTo untouched. Only the calling form is restored before this form
        /// is disposed.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            callingForm.Visible = true;
            callingForm.Activate();
            callingForm.Enabled = true;

            DisposeAndClose();
        }

        /// <summary>
        /// Adds ":" only when the text is non-empty and has no ":" or "-" yet, so there is at most
        /// one separator and it never comes first. The InFocus branch can only be reached with
        /// non-empty text, and replaces it completely. For example, "12" in InFocus becomes ":".
        /// </summary>
        private void DividedButton_Pressed(object sender, EventArgs e)
        {
            if (PlussMinusInTextBox() == false)
            {
                switch (textPanelModeEnum)
                {
                    case TextPanelMode.NotInFocus:
                        CalculatorText += ":";
                        break;
                    case TextPanelMode.InFocus:
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        CalculatorText = ":";
                        break;
                }
            }
            else
            {
                // Nothing to do, divide Button is not enabled
            }
        }

        /// <summary>
        /// Same rules as DividedButton_Pressed but inserts "-". None of the Pressed handlers set up
        /// in ButtonSettings point here.
        /// </summary>
        private void MinusButton_Pressed(object sender, EventArgs e)
        {
            if (PlussMinusInTextBox() == false)
            {
                switch (textPanelModeEnum)
                {
                    case TextPanelMode.NotInFocus:
                        CalculatorText += "-";
                        break;
                    case TextPanelMode.InFocus:
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        CalculatorText = "-";
                        break;
                }
            }
            else
            {
                // Nothing to do, Minus Button is not enabled
            }
        }

        /// <summary>
        /// Works only when splitting on ":" or "-" gives at least two parts. Both parts are parsed
        /// and the text is replaced with a result rounded to three decimals. A parse failure is
        /// swallowed and leaves the text unchanged.
        /// </summary>
        private void EqualsButton_Pressed(object sender, EventArgs e)
        {
            // Prevent crashes when things go wrong here
            this.Enabled = false;

            float fNumber1 = 0F;
            float fNumber2 = 0F;

            if (CalculatorText.Length > 0)
            {
                char[] cSplitField = { ':', '-' };

                string[] sTempArray = CalculatorText.Split(cSplitField);
                // A text with no separator, such as "12", gives one part and is left as it is.
                if (sTempArray.Length > 1)
                {
                    try
                    {
                        fNumber1 = System.Convert.ToSingle(sTempArray[0]);
                        fNumber2 = System.Convert.ToSingle(sTempArray[1]);
                        if (DivideInTextBox() == true)
                        {
                            CalculatorText = System.Convert.ToString(System.Math.Round(fNumber1 + fNumber2, 3));
                        }
                        else
                        {
                            CalculatorText = System.Convert.ToString(System.Math.Round(fNumber1 - fNumber2, 3));
                        }
                    }
                    catch
                    {
                    }
                }
            } // End if(sText.Length > 0)
            // Re-enabled on every path, including after a swallowed parse failure.
            this.Enabled = true;
        }

        /// <summary>
        /// In NotInFocus the digit is appended only when OKToWrite allows it, which caps the digits
        /// after a decimal mark at two. In InFocus the digit replaces the whole text and the panel
        /// switches to NotInFocus. All ten digit handlers below follow this pattern.
        /// </summary>
        private void ZeroButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite() == true)
                        CalculatorText += "0";
                    else
                    {
                        // Nothing to do, Zero should not be written to calculator textbox
                    }
                    break;
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    // Switching to NotInFocus first means the redraw triggered by this assignment
                    // already uses the normal colours.
                    CalculatorText = "0";
                    break;
            }
        }

        private void NineButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite() == true)
                        CalculatorText += "9";
                    else
                    {
                        // Nothing to do, Nine should not be written to calculator textbox
                    }
                    break;
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "9";
                    break;
            }
        }

        private void EightButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite() == true)
                        CalculatorText += "8";
                    else
                    {
                        // Nothing to do, Eight should not be written to calculator textbox
                    }
                    break;
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "8";
                    break;
            }
        }

        private void SevenButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite() == true)
                        CalculatorText += "7";
                    else
                    {
                        // Nothing to do, Seven should not be written to calculator textbox
                    }
                    break;
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "7";
                    break;
            }
        }

        private void SixButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite() == true)
                        CalculatorText += "6";
                    else
                    {
                        // Nothing to do, Six should not be written to calculator textbox
                    }
                    break;
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "6";
                    break;
            }
        }

        private void FiveButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite() == true)
                        CalculatorText += "5";
                    else
                    {
                        // Nothing to do, Five should not be written to calculator textbox
                    }
                    break;
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "5";
                    break;
            }
        }

        private void FourButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite() == true)
                        CalculatorText += "4";
                    else
                    {
                        // Nothing to do, Four should not be written to calculator textbox
                    }
                    break;
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "4";
                    break;
            }
        }

        private void ThreeButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite() == true)
                        CalculatorText += "3";
                    else
                    {
                        // Nothing to do, Three should not be written to calculator textbox
                    }
                    break;
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "3";
                    break;
            }
        }

        private void TwoButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite() == true)
                        CalculatorText += "2";
                    else
                    {
                        // Nothing to do, Two should not be written to calculator textbox
                    }
                    break;
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "2";
                    break;
            }
        }

        private void OneButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite() == true)
                        CalculatorText += "1";
                    else
                    {
                        // Nothing to do, One should not be written to calculator textbox
                    }
                    break;
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "1";
                    break;
            }
        }

        /// <summary>
        /// Needs a ":" or an empty text. It splits on ":" and "-" and replaces the text with
        /// 100*a/b rounded to two decimals. For example, "3:4" gives 100*3/4 = 75, shown as "75",
        /// and "1:3" gives 33.33.
        /// </summary>
        private void RatioToPercentButton_Pressed(object sender, EventArgs e)
        {
            // Empty text also passes this check. Splitting "" yields one part, so reading the
            // second part throws and the catch below shows the not-valid message.
            if (DivideInTextBox())
            {
                try
                {
                    char[] cSplitField = { ':', '-' };
                    string[] sTempArray = CalculatorText.Split(cSplitField);
                    // The float product and quotient are rounded to two decimals and then turned
                    // back into text in the current culture's format, so the result may contain
                    // "," as the decimal mark.
                    CalculatorText =
                        System.Convert.ToString(
                        System.Math.Round(100 * System.Convert.ToSingle(sTempArray[0]) / System.Convert.ToSingle(sTempArray[1]), 2));
                }
                catch
                {
                    // Also reached for "3:", because Convert.ToSingle("") throws a
                    // FormatException.
                    TellThingsHaveBeenChosenForm tellThings =
                        new TellThingsHaveBeenChosenForm(
                            this,
                            mainMenuForm,
                            mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart,
                            mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
                    tellThings.Visible = true;
                    tellThings.Activate();

                }
            }
            else
            {
                // A text with no ":", such as "12" or "2-1", is refused with the not-valid message
                // and left unchanged.
                TellThingsHaveBeenChosenForm tellThings =
                    new TellThingsHaveBeenChosenForm(
                        this,
                        mainMenuForm,
                        mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart,
                        mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
                tellThings.Visible = true;
                tellThings.Activate();
            }
        }

        /// <summary>
        /// Multiplies a plain decimal by 100 and rounds to two places, so "0.25" becomes "25". Any
        /// text that does not parse, including a ratio, shows the not-valid message. None of the
        /// Pressed handlers set up in ButtonSettings point here.
        /// </summary>
        private void RatioInDecimalsToPercentButton_Pressed(object sender, EventArgs e)
        {
            try
            {
                CalculatorText =
                    System.Convert.ToString(
                    System.Math.Round(100 * System.Convert.ToSingle(CalculatorText), 2));
            }
            catch
            {
                TellThingsHaveBeenChosenForm tellThings =
                    new TellThingsHaveBeenChosenForm(
                        this,
                        mainMenuForm,
                        mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart,
                        mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
                tellThings.Visible = true;
                tellThings.Activate();
            }
        }
        /// <summary>
        /// Treats the text as an angle in degrees and replaces it with the slope in percent,
        /// 100*tan(deg*π/180), rounded to two decimals. For example, "45" gives 100 and "30" gives
        /// 57.74. Ratios and empty text fail to parse and show the not-valid message.
        /// </summary>
        private void DegToPercentButton_Pressed(object sender, EventArgs e)
        {
            try
            {
                CalculatorText =
                    System.Convert.ToString(
                    System.Math.Round(100 * System.Math.Tan(System.Math.PI * System.Convert.ToDouble(CalculatorText) / 180), 2));
            }
            catch
            {
                TellThingsHaveBeenChosenForm tellThings =
                    new TellThingsHaveBeenChosenForm(
                        this,
                        mainMenuForm,
                        mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart,
                        mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
                tellThings.Visible = true;
                tellThings.Activate();
            }
        }
        /// <summary>
        /// Deletes the last character. If that character is the platform's decimal mark, "." on
        /// WinCE or "," on Win32NT, it deletes the character before it as well. For example, "12."
        /// on WinCE becomes "1", and a lone "." is removed on its own. For NotSupportedOS nothing
        /// changes.
        /// </summary>
        internal void RemoveSign()
        {
            // Empty text is left alone, so Substring and Remove never see a length of zero.
            if (CalculatorText.Length > 0)
            {
                switch (TypeOfOperatingSystem)
                {
                    case enumTypeOfOperatingSystem.WinCE:
                        if (CalculatorText.Substring(CalculatorText.Length - 1, 1) == ".")
                        {
                            // Needs to delete two, delets both the point and the letter before that
                            if (CalculatorText.Length >= 2)
                                CalculatorText = CalculatorText.Remove(CalculatorText.Length - 2, 2);
                            else
                                CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
                        }
                        else
                        {
                            // Any other last character is removed on its own. For example, "12.5"
                            // becomes "12.".
                            CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
                        }
                        break;
                    case enumTypeOfOperatingSystem.Win32NT:
                        // On Win32NT only "," triggers the two-character delete. A trailing "."
                        // written by the comma button is removed on its own here.
                        if (CalculatorText.Substring(CalculatorText.Length - 1, 1) == ",")
                        {
                            // Needs to delete two, delets both the point and the letter before that
                            if (CalculatorText.Length >= 2)
                                CalculatorText = CalculatorText.Remove(CalculatorText.Length - 2, 2);
                            else
                                CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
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
        /// Disposes the drawing objects and every button, detaches all Pressed and MouseUp
        /// handlers, runs the same disposals a second time, and finally closes the form through
        /// UseFulDisposeMethods.CloseAndDispose. Each step is guarded by a null check, so it also
        /// works when the constructor stopped before a field was set.
        /// </summary>
        public override void DisposeAndClose()
        {
            ////////////////////////////////////
            // Disposes unused objects
            #region Disposing 1
            if (TextGraphics != null)
            {
                // The Graphics object is disposed before the bitmap it draws on.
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
                TextBrush.Dispose();
            if (TextPictureBox != null)
                TextPictureBox.Dispose();

            if (ChosenTextBrush != null)
                ChosenTextBrush.Dispose();
            if (TextDisplayedNotWrittenBrush != null)
                TextDisplayedNotWrittenBrush.Dispose();
            if (ChosenBackGroundBrush != null)
                ChosenBackGroundBrush.Dispose();

            if (OneButton != null)
                OneButton.Dispose();
            if (RatioToPercentButton != null)
                RatioToPercentButton.Dispose();
            if (DegToPercentButton != null)
                DegToPercentButton.Dispose();
            if (TwoButton != null)
                TwoButton.Dispose();

            if (ThreeButton != null)
                ThreeButton.Dispose();
            if (FourButton != null)
                FourButton.Dispose();
            if (FiveButton != null)
                FiveButton.Dispose();

            if (SixButton != null)
                SixButton.Dispose();
            if (SevenButton != null)
                SevenButton.Dispose();
            if (EightButton != null)
                EightButton.Dispose();

            if (NineButton != null)
                NineButton.Dispose();
            if (ZeroButton != null)
                ZeroButton.Dispose();
            if (CommaButton != null)
                CommaButton.Dispose();

            if (BackSpaceButton != null)
                BackSpaceButton.Dispose();
            if (DividedButton != null)
                DividedButton.Dispose();

            if (BackButton != null)
                BackButton.Dispose();

            // The inherited header picture box is released along with this form's own controls.
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            #endregion

            //////////////////////
            // Event removal
            #region Event Removal
            if (TextPictureBox != null)
            {
                // Removing with a new delegate works because delegates compare equal by target and
                // method, so this matches the one added in the constructor.
                TextPictureBox.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.TextPictureBox_MouseUp);
            }

            if (BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            if (NextButton != null)
            {
                this.NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
            }

            // Each removal here matches an addition in ButtonSettings one for one.
            if (OneButton != null)
                OneButton.Pressed -= new System.EventHandler(this.OneButton_Pressed);
            if (TwoButton != null)
                TwoButton.Pressed -= new System.EventHandler(this.TwoButton_Pressed);
            if (ThreeButton != null)
                ThreeButton.Pressed -= new System.EventHandler(this.ThreeButton_Pressed);
            if (FourButton != null)
                FourButton.Pressed -= new System.EventHandler(this.FourButton_Pressed);
            if (FiveButton != null)
                FiveButton.Pressed -= new System.EventHandler(this.FiveButton_Pressed);
            if (SixButton != null)
                SixButton.Pressed -= new System.EventHandler(this.SixButton_Pressed);
            if (SevenButton != null)
                SevenButton.Pressed -= new System.EventHandler(this.SevenButton_Pressed);
            if (EightButton != null)
                EightButton.Pressed -= new System.EventHandler(this.EightButton_Pressed);
            if (NineButton != null)
                NineButton.Pressed -= new System.EventHandler(this.NineButton_Pressed);
            if (ZeroButton != null)
                ZeroButton.Pressed -= new System.EventHandler(this.ZeroButton_Pressed);
            if (CommaButton != null)
                CommaButton.Pressed -= new System.EventHandler(this.CommaButton_Pressed);
            if (BackSpaceButton != null)
                BackSpaceButton.Pressed -= new System.EventHandler(this.BackSpaceButton_Pressed);
            if (DividedButton != null)
                DividedButton.Pressed -= new System.EventHandler(this.DividedButton_Pressed);
            if (RatioToPercentButton != null)
                RatioToPercentButton.Pressed -= new System.EventHandler(this.RatioToPercentButton_Pressed);
            if (DegToPercentButton != null)
                DegToPercentButton.Pressed -= new System.EventHandler(this.DegToPercentButton_Pressed);

            #endregion
            //////////////////////
            #region Disposing 2
            if (TextGraphics != null)
            {
                // This block repeats the first disposal block, with the conversion buttons listed
                // at the end.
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
                TextBrush.Dispose();
            if (TextPictureBox != null)
                TextPictureBox.Dispose();

            if (ChosenTextBrush != null)
                ChosenTextBrush.Dispose();
            if (TextDisplayedNotWrittenBrush != null)
                TextDisplayedNotWrittenBrush.Dispose();
            if (ChosenBackGroundBrush != null)
                ChosenBackGroundBrush.Dispose();

            if (OneButton != null)
                OneButton.Dispose();
            if (TwoButton != null)
                TwoButton.Dispose();

            if (ThreeButton != null)
                ThreeButton.Dispose();
            if (FourButton != null)
                FourButton.Dispose();
            if (FiveButton != null)
                FiveButton.Dispose();

            if (SixButton != null)
                SixButton.Dispose();
            if (SevenButton != null)
                SevenButton.Dispose();
            if (EightButton != null)
                EightButton.Dispose();

            if (NineButton != null)
                NineButton.Dispose();
            if (ZeroButton != null)
                ZeroButton.Dispose();
            if (CommaButton != null)
                CommaButton.Dispose();

            if (BackSpaceButton != null)
                BackSpaceButton.Dispose();
            if (DividedButton != null)
                DividedButton.Dispose();

            if (BackButton != null)
                BackButton.Dispose();

            if (RatioToPercentButton != null)
                RatioToPercentButton.Dispose();
            if (DegToPercentButton != null)
                DegToPercentButton.Dispose();

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            #endregion

            // Closes and disposes the form itself. The caller must not touch this form afterwards.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Decides whether a digit may be appended. It allows one when the text is empty or has no
        /// decimal mark in the relevant part, and otherwise only while fewer than two digits follow
        /// the mark. The relevant part is the text after the ":" or "-" separator when there is
        /// one. For example, "1." and "1.5" accept another digit, "1.55" does not, and "3:1.25"
        /// does not.
        /// </summary>
        private bool OKToWrite()
        {
            string sTempString;

            sTempString = CalculatorText;

            // Empty text always accepts a digit.
            if (sTempString.Length == 0)
            {
                return (true);
            }
            else
            {
                // With a separator present, only the part after it is checked, so "1.55:" still
                // accepts digits.
                if (PlussMinusInTextBox() == true)
                {
                    char[] cSplitField = { ':', '-' };
                    string[] sTempArray = CalculatorText.Split(cSplitField);
                    if (sTempArray.Length > 0)
                    {
                        // When a separator is present the split gives at least two parts. For "3:"
                        // the checked part is "", which has no decimal mark, so the digit is
                        // allowed.
                        sTempString = sTempArray[1];
                    }
                }

                if (CommaOrDotInText(sTempString) == true)
                {
                    char[] cSplitField = { '.', ',' };
                    // Splits the checked part on either decimal mark. Since a mark is present
                    // there are at least two pieces, and the last one holds the digits after the
                    // mark.
                    string[] sTempArray = sTempString.Split(cSplitField);
                    if (sTempArray.Length > 1)
                    {
                        // Fewer than two digits after the mark allows one more. With "1.5" the
                        // last piece is "5", so "1.55" is allowed.
                        if (sTempArray[sTempArray.Length - 1].Length < 2)
                            return (true);
                        else
                        {
                            cSplitField[0] = ':';
                            cSplitField[1] = '-';
                            return (false);
                        }
                    }
                    else
                    {
                        if (sTempArray[0].Length < 2)
                            return (true);
                        else
                            return (false);
                    }
                }
                else
                {
                    return (true);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The usual designer pattern: releases the components container when disposing, then
            // lets the base form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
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
