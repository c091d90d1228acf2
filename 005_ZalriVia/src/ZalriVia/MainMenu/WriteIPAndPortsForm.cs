/*
 * Edits a single stored setting as text through an on-screen keypad drawn over a bitmap-backed
 * picture box. The constructor lays out the buttons, sizes the text bitmap, and loads the current
 * value from the settings struct that the main menu form reads and stores. All edits pass through
 * CalculatorText, whose setter redraws the bitmap. textPanelModeEnum decides whether a key press
 * replaces the whole text (InFocus, the state right after loading) or extends it. Leaving the
 * screen builds the next form first and then releases this form's drawing objects and buttons in
 * DisposeAndClose.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.GraphicClasses;
using IxraVoCE;
using ZalriVia.TimeAndPlaceClasses;
using ZalriVia.Constants;
using ZalriVia.ZalriViaClasses;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.Settings.Mode;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicMethods;

namespace ZalriVia.MainMenu
{
    /// <summary>
    /// Keypad screen for editing one stored setting, either the address or the port, chosen by the
    /// TypeOfSetting passed in. Save writes the text back into the stored settings struct. Back and
    /// Save both return to ZaltetroSettingsForm.
    /// </summary>
    internal class WriteIPAndPortsForm : ZalriViaForm
    {
        /// <summary>
        /// Chooses which field of the settings struct the form loads in the constructor and writes
        /// in NextButton_Pressed. Port also hides the separator key.
        /// </summary>
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum TypeOfSetting
        {
            Port,
            IP
        }


        /// <summary>
        /// InFocus draws the text highlighted, and the next digit, separator, backspace or operator
        /// replaces the whole text. NotInFocus draws it plainly, and keys append or delete one
        /// character at a time.
        /// </summary>
        private enum TextPanelMode
        {
            InFocus, NotInFocus
        }
        /// <summary>
        /// Backing store for CalculatorText. Writing it directly skips the redraw that the property
        /// setter performs.
        /// </summary>
        private string sText;
        private Graphics TextGraphics;
        private Bitmap TextBitmap;
        private PictureBoxButton NextButton;
        /// <summary>
        /// Set once by RatioToPercentButton_Pressed so the divide-by-100 step runs at most once per
        /// form. DrawTextLabel reads it, but both of its branches draw the same output.
        /// </summary>
        private bool bConverted = false;
        private Brush TextBrush;
        private System.Windows.Forms.PictureBox TextPictureBox;
        private Font TextFont;
        private Color TextBackGroundColor;
        /// <summary>
        /// ChosenTextBrush and ChosenBackGroundBrush paint the highlighted InFocus look. TextBrush
        /// paints the plain NotInFocus text.
        /// </summary>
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
        private PictureBoxButton BackButton;
        /// <summary>
        /// Set from Environment.OSVersion at construction. RemoveSign uses it to pick the decimal
        /// separator it looks for.
        /// </summary>
        private enumTypeOfOperatingSystem TypeOfOperatingSystem;
        private enum enumTypeOfOperatingSystem
        {
            Win32NT,
            WinCE,
            NotSupportedOS
        }
        private int iCalculatorTextBoxDistanceFromPanelSide;
        private TypeOfSetting typeOfSetting;
        /// <summary>
        /// Left at its default value, InFocus, until the constructor sets it explicitly after
        /// loading the stored text.
        /// </summary>
        private TextPanelMode textPanelModeEnum;
        private System.ComponentModel.IContainer components = null;
        #region Initialisation
        /// <summary>
        /// sIncoming is only drawn as a caption. The editable text comes from the stored struct,
        /// not from this argument.
        /// </summary>
        internal WriteIPAndPortsForm(MainMenuForm mainMenuFormIncoming,
            string sIncoming,
            TypeOfSetting typeOfSettingIncoming)
        {
            // Runs first so the base size and DPI scaling are in place before the window settings
            // and buttons are applied.
            InitializeComponent();
            this.typeOfSetting = typeOfSettingIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            iCalculatorTextBoxDistanceFromPanelSide = mainMenuForm.graphicParameters.CalculatorButtonDistanceFromSide;
            // DeterminTypeOfOperatingSystem already writes the field itself. The assignment stores
            // the same value again.
            TypeOfOperatingSystem = DeterminTypeOfOperatingSystem();

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            ButtonSettings();

            //define calculator bitmap etc.
            Size SizeForTextBox;
            // The width is the 640-pixel layout width minus the panel margin. For example, a
            // margin of 20 gives a 620-pixel-wide text strip, and the height comes straight from
            // CalculatorTextBoxHeight.
            SizeForTextBox = new Size((640 - mainMenuForm.graphicParameters.CalculatorPanelDistanceFromSide),
                mainMenuForm.graphicParameters.CalculatorTextBoxHeight);
            TextBitmap = new Bitmap(SizeForTextBox.Width, SizeForTextBox.Height);
            // This Graphics draws into TextBitmap for the whole life of the form. Both objects
            // must exist before anything assigns CalculatorText, because the setter draws through
            // them.
            TextGraphics = Graphics.FromImage(TextBitmap);
            TextPictureBox = new PictureBox();
            this.Controls.Add(TextPictureBox);
            TextPictureBox.Size = TextBitmap.Size;
            // The strip sits 10 pixels from the left, just below the tracking label. Its top is
            // the label's top offset plus the label height plus the gap to the calculator panel.
            TextPictureBox.Location = new Point(10, mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.CalculatorPanelDistanceFromFormTrackingLabel);
            // Tapping the text strip toggles between replace and append mode. See
            // TextPictureBox_MouseUp.
            TextPictureBox.MouseUp += new MouseEventHandler(TextPictureBox_MouseUp);

            // The font and brushes are created before the first CalculatorText assignment below.
            // DrawTextLabel uses all of them.
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_40f);
            TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
            TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;

            ChosenTextBrush = new SolidBrush(NewGraphicClasses.ColorDP.ZalriViaWhite);
            TextDisplayedNotWrittenBrush = new SolidBrush(System.Drawing.Color.FromArgb(162, 162, 162));
            ChosenBackGroundBrush = new SolidBrush(NewGraphicClasses.ColorDP.ZalriViaGreen);

            // Draws the incoming caption on the form's own drawing surface, using a brush in the
            // text box background color, inside a 300 by 500 area scaled to the screen.
            Graphics_ZalriViaForm.DrawString(sIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f), new SolidBrush(TextBackGroundColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 100, 300, 500)));
            this.BringToFront();
            TextPictureBox.BringToFront();
            // The first write through the setter triggers the first redraw, in InFocus mode
            // because the mode field still has its default value.
            CalculatorText = "";
            if (sText.Length == 0)
            {
                SetRightTextWhenNone();
            }
            #region TypeOfSetting

            // Reads a fresh copy of the stored struct. Only the field matching typeOfSetting is
            // copied into the text, and assigning it redraws the strip.
            sZaltetroSettingsStruct localZaltetroSettingsStruct = mainMenuForm.ex.ReadZaltetroStruct();

            switch (typeOfSetting)
            {
                case TypeOfSetting.IP:
                    CalculatorText = localZaltetroSettingsStruct.sIpAdress;
                    break;
                case TypeOfSetting.Port:
                    CalculatorText = localZaltetroSettingsStruct.sPort;
                    break;                
            }
            #endregion
            // Setting InFocus after loading means the first key press replaces the loaded value
            // instead of appending to it.
            textPanelModeEnum = TextPanelMode.InFocus;

            // Ports get no separator key. IP entry keeps it so dots can be typed.
            if (typeOfSetting == TypeOfSetting.Port)
            {
                CommaButton.Visible = false;
            }
        }
        #endregion
        /// <summary>
        /// Flips between the two modes on each tap and redraws, so the highlight always matches the
        /// current mode. The default branch is reached only by values outside the enum.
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
                default://do nothing
                    break;
            }
            DrawTextLabel();
        }
        #region CalculatorText
        /// <summary>
        /// Every change to the text goes through this setter so the strip is redrawn at once. The
        /// getter returns sText unchanged, including an empty string.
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
        #endregion
        #region DrawTextLabel
        /// <summary>
        /// Repaints the whole bitmap for the current mode and hands it back to the picture box. Any
        /// other mode value leaves the bitmap as it was.
        /// </summary>
        private void DrawTextLabel()
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    TextGraphics.Clear(TextBackGroundColor);
                    // Leaves a 5-pixel border of the background color on each side. On a 620 by 60
                    // bitmap, for example, the green fill covers 610 by 50 starting at (5,5).
                    TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                    TextGraphics.DrawString(sText, TextFont, ChosenTextBrush, 1, 1);
                    // Both branches draw the same white text at (1,1), so bConverted does not
                    // change what InFocus shows.
                    if (bConverted)
                    {
                        TextGraphics.DrawString(sText, TextFont, ChosenTextBrush, 1, 1);
                    }
                    else
                    {
                        TextGraphics.DrawString(sText, TextFont, ChosenTextBrush, 1, 1);
                    }
                    TextPictureBox.Image = TextBitmap;
                    break;
                case TextPanelMode.NotInFocus:
                    // Plain mode clears everything and draws the text in the normal foreground
                    // brush at the same (1,1) origin.
                    TextGraphics.Clear(TextBackGroundColor);
                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                    if (bConverted)
                    {
                        // Draws an empty string in grey directly after the measured end of the
                        // text, so nothing visible is added whichever branch runs.
                        TextGraphics.DrawString("", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                    }
                    else
                    {
                        TextGraphics.DrawString("", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                    }
                    TextPictureBox.Image = TextBitmap;
                    break;
                default:
                    break;
            }

        }
        #endregion
        #region SetRightTextWhenNone
        /// <summary>
        /// Writes the field without going through the setter, so the strip is not redrawn by this
        /// call.
        /// </summary>
        private void SetRightTextWhenNone()
        {
            sText = "";
        }
        #endregion

        #region DeterminTypeOfOperatingSystem
        /// <summary>
        /// Maps the runtime platform onto the three values this form knows. Only WinCE and Win32NT
        /// get their own value. Win32S, Win32Windows and every other platform become
        /// NotSupportedOS.
        /// </summary>
        private enumTypeOfOperatingSystem DeterminTypeOfOperatingSystem()
        {
            System.OperatingSystem OSInfo;
            OSInfo = System.Environment.OSVersion;
            System.PlatformID PlatformId;
            PlatformId = OSInfo.Platform;
            switch (PlatformId)
            {
                case System.PlatformID.WinCE:
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.WinCE;
                    break;
                case System.PlatformID.Win32NT:
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.Win32NT;
                    break;
                case System.PlatformID.Win32S:
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS;
                    break;
                case System.PlatformID.Win32Windows:
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS;
                    break;
                default:
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS;
                    break;
            }
            // The field is written inside the switch and also returned, so calling this method
            // alone updates TypeOfOperatingSystem.
            return TypeOfOperatingSystem;
        }
        #endregion

        #region methods
        #region ButtonSettings
        /// <summary>
        /// Creates every keypad and navigation button through the shared button helper and
        /// subscribes one handler per button. DisposeAndClose later unsubscribes exactly these
        /// handlers.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // NextButton acts as the Save key. Its handler writes the text into the stored struct.
            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            // The digit buttons all follow the same pattern: a calculator button of the given type
            // wired to its own Pressed handler.
            OneButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.One);
            OneButton.Pressed += new EventHandler(OneButton_Pressed);

            TwoButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Two);
            TwoButton.Pressed += new EventHandler(TwoButton_Pressed);

            ThreeButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Three);
            ThreeButton.Pressed += new EventHandler(ThreeButton_Pressed);

            FourButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Four);
            FourButton.Pressed += new EventHandler(FourButton_Pressed);

            FiveButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Five);
            FiveButton.Pressed += new EventHandler(FiveButton_Pressed);

            SixButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Six);
            SixButton.Pressed += new EventHandler(SixButton_Pressed);
            SevenButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Seven);
            SevenButton.Pressed += new EventHandler(SevenButton_Pressed);

            EightButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Eight);
            EightButton.Pressed += new EventHandler(EightButton_Pressed);
            NineButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Nine);
            NineButton.Pressed += new EventHandler(NineButton_Pressed);
            ZeroButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Zero);
            ZeroButton.Pressed += new EventHandler(ZeroButton_Pressed);
            // CommaButton is hidden afterwards in the constructor when a port is being edited.
            CommaButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Comma);
            CommaButton.Pressed += new EventHandler(CommaButton_Pressed);

            BackSpaceButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.BackSpace);
            BackSpaceButton.Pressed += new EventHandler(BackSpaceButton_Pressed);

        }

        #endregion
        #region OKToGoToCalc
        /// <summary>
        /// Returns true only for non-empty text that Convert.ToSingle can parse under the current
        /// culture. For example, "12" passes, while "abc" throws, shows the not-valid message and
        /// returns false.
        /// </summary>
        private bool OKToGoToCalc()
        {
            bool bOKValue;
            if (CalculatorText.Length > 0)
            {
                try
                {
                    // The parsed value is discarded. The call serves only as a test of whether the
                    // text parses.
                    Convert.ToSingle(CalculatorText);
                    bOKValue = true;
                }
                catch
                {
                    // Opens the same two-part not-valid message that TellNumberNotValid shows,
                    // owned by this form.
                    TellThingsHaveBeenChosenForm TellNotAValidFirstPart = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
                    TellNotAValidFirstPart.Visible = true;
                    TellNotAValidFirstPart.Activate();

                    bOKValue = false;

                }
            }
            else
            {
                // Empty text shows the not-valid message and fails without attempting a parse.
                TellNumberNotValid();
                return false;
            }
            return bOKValue;

        }
        #endregion

        #region TellNumberNotValid
        /// <summary>
        /// Builds, shows and activates the not-valid message form, using the two navigation strings
        /// from the main menu's text table.
        /// </summary>
        private void TellNumberNotValid()
        {
            TellThingsHaveBeenChosenForm TellNotAValidFirstPart = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
            TellNotAValidFirstPart.Visible = true;
            TellNotAValidFirstPart.Activate();
        }
        #endregion

        #region NextButton_Pressed
        /// <summary>
        /// Saves whatever text is present as it stands, including empty text, since no check runs
        /// in this handler.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            //1. Get current zaltetro settings
            sZaltetroSettingsStruct localZaltetroSettingsStruct = mainMenuForm.ex.ReadZaltetroStruct();

            // Only the field for this form's setting is replaced. The other field keeps the value
            // just read, so saving a port leaves the stored address as it was.
            switch (typeOfSetting)
            {
                case TypeOfSetting.IP:
                    localZaltetroSettingsStruct.sIpAdress = CalculatorText;
                    break;
                case TypeOfSetting.Port:
                    localZaltetroSettingsStruct.sPort = CalculatorText;
                    break;
            }
            mainMenuForm.ex.StoreZaltetroStruct(localZaltetroSettingsStruct);

            // Disables this form so no further key presses reach it while the next form is created
            // and shown.
            this.Enabled = false;
            // Opens a new settings form with both numeric arguments set to 0, then disposes this
            // one. The new form is created before DisposeAndClose runs.
            ZaltetroSettingsForm zaltetroSettingsForm = new ZaltetroSettingsForm(this.mainMenuForm, 0, 0);
            zaltetroSettingsForm.Visible = true;
            zaltetroSettingsForm.Activate();
            DisposeAndClose();                        
        }
        #endregion

        #region CommaButton_Pressed
        /// <summary>
        /// In replace mode the text becomes "." and the mode switches to append. In append mode a
        /// "." is added when the check below allows it.
        /// </summary>
        private void CommaButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    // CommaOrDotInText returns false for every input, so the first test always
                    // holds and each press appends a dot. For example, "192" becomes "192." and
                    // pressing again gives "192..".
                    if (!(CommaOrDotInText(CalculatorText)) || ((PlussMinusInTextBox()) && !CommainLastPart()))
                        CalculatorText += ".";                    
                    break;
                case TextPanelMode.InFocus:                    
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = ".";
                    break;
                default: //do nothing
                    break;
            }

        }
        #endregion
        #region CommainLastPart
        /// <summary>
        /// Looks at the part after the first ':' or '-' and asks CommaOrDotInText whether it holds
        /// a separator. For "3:1.5" the parts are "3" and "1.5". Because CommaOrDotInText returns
        /// false, the result is false for any text.
        /// </summary>
        private bool CommainLastPart()
        {
            bool blocalCommainLastPart = false;
            if (PlussMinusInTextBox())
            {//Split can only split with two parts that are adjunct.
                char[] chars = new char[2] { ':', '-' };
                string[] allDecidedParts = CalculatorText.Split(chars);
                // Split always yields at least one part. The length test guards the read of the
                // second part when no operator is present.
                if ((allDecidedParts.Length > 1) && (CommaOrDotInText(allDecidedParts[1])))
                {
                    blocalCommainLastPart = true;
                }
                return blocalCommainLastPart;
            }
            return blocalCommainLastPart;
        }
        #endregion


        #region CommaOrDotInText
        /// <summary>
        /// Returns false for every input string, so callers treat every text as having no decimal
        /// separator.
        /// </summary>
        internal bool CommaOrDotInText(string sIncoming)
        {
            return false;
        }
        #endregion
        #region PlussMinusInTextBox
        /// <summary>
        /// Returns true when the text has a ':' or '-' anywhere, and also when the text is empty.
        /// For example, "10-2" gives true, "10" gives false, and "" gives true.
        /// </summary>
        internal bool PlussMinusInTextBox()
        {
            bool bPlussMinusInTextBox = false;
            char[] chars = CalculatorText.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if ((chars[i] == ':') || (chars[i] == '-'))
                {
                    bPlussMinusInTextBox = true;
                    break;
                }
            }
            // Empty text counts as already holding an operator, which keeps the operator handlers
            // from starting the text with ':' or '-'.
            if (CalculatorText.Length == 0)
                bPlussMinusInTextBox = true;
            return bPlussMinusInTextBox;
        }
        #endregion
        #region DivideInTextBox
        /// <summary>
        /// True when the text holds a ':' or is empty. EqualsButton_Pressed uses it to choose
        /// division over subtraction.
        /// </summary>
        internal bool DivideInTextBox()
        {
            bool bDivideInTextBox = false;
            char[] chars = CalculatorText.ToCharArray();
            foreach (char c in chars)
            {
                if (c == ':')
                {
                    bDivideInTextBox = true;
                    break;
                }
            }

            if (CalculatorText.Length == 0)
                bDivideInTextBox = true;
            return bDivideInTextBox;
        }
        #endregion
        #region MinusInTextBox
        /// <summary>
        /// True when the text holds a '-' or is empty, by the same rule DivideInTextBox uses for
        /// ':'.
        /// </summary>
        internal bool MinusInTextBox()
        {
            bool bMinusInTextBox = false;
            char[] chars = CalculatorText.ToCharArray();
            foreach (char c in chars)
            {
                if (c == '-')
                {
                    bMinusInTextBox = true;
                    break;
                }
            }
            if (CalculatorText.Length == 0)
                bMinusInTextBox = true;
            return bMinusInTextBox;
        }
        #endregion
        #region BackSpaceButton_Pressed
        /// <summary>
        /// In append mode one character is removed from the end through RemoveSign. In replace mode
        /// the first backspace clears the whole text and switches to append mode.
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
                    // Clearing through the setter redraws the now empty, unhighlighted strip.
                    CalculatorText = "";
                    break;
                default: //do nothing
                    break;
            }
        }
        #endregion

        #region BackButton_Pressed
        /// <summary>
        /// Returns to the settings screen without storing anything, so edits made here are
        /// discarded. The form stays enabled until DisposeAndClose.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            ZaltetroSettingsForm zaltetroSettingsForm = new ZaltetroSettingsForm(this.mainMenuForm, 0, 0);
            zaltetroSettingsForm.Visible = true;
            zaltetroSettingsForm.Activate();
            DisposeAndClose();
        }
        #endregion

        #region DividedButton_Pressed
        /// <summary>
        /// Adds ':' as the single operator, and only when the text is non-empty and holds no ':' or
        /// '-' yet.
        /// </summary>
        private void DividedButton_Pressed(object sender, EventArgs e)
        {
            // In replace mode with text such as "5" present, the text becomes just ":" rather than
            // "5:".
            if (!PlussMinusInTextBox())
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
                    default: //do nothing
                        break;
                }
            }
        }
        #endregion
        #region MinusButton_Pressed
        /// <summary>
        /// Same rule as DividedButton_Pressed with '-'. At most one operator is allowed, and it
        /// never comes first in append mode, because empty text counts as already holding one.
        /// </summary>
        private void MinusButton_Pressed(object sender, EventArgs e)
        {
            if (!PlussMinusInTextBox())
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
                    default: //do nothing
                        break;
                }
            }
        }
        #endregion
        #region EqualsButton_Pressed
        /// <summary>
        /// Evaluates a two-operand expression split at the first ':' or '-'. For example, "10:4"
        /// becomes "2.5" and "10-4" becomes "6". Results are rounded to 3 decimals.
        /// </summary>
        private void EqualsButton_Pressed(object sender, EventArgs e)
        {
            // Disables the form during the calculation and re-enables it at the end, including
            // when parsing fails.
            this.Enabled = false;
            float f1 = 0, f2 = 0;
            if (CalculatorText.Length > 0)
            {
                char[] chars = new char[2] { ':', '-' };
                // Text with no operator yields a single part and is left unchanged. A leading '-'
                // as in "-5" yields an empty first part, which fails to parse.
                string[] allDecidedParts = CalculatorText.Split(chars);
                if (allDecidedParts.Length > 1)
                {
                    try
                    {
                        f1 = Convert.ToSingle(allDecidedParts[0]);
                        f2 = Convert.ToSingle(allDecidedParts[1]);
                        // A zero divisor does not throw for float division. "10:0" produces
                        // infinity, and its string form replaces the text.
                        if (DivideInTextBox())
                            CalculatorText = Convert.ToString(Math.Round((f1 / f2), 3));
                        else//is a minus
                            CalculatorText = Convert.ToString(Math.Round((f1 - f2), 3));
                    }
                    catch
                    {
                    }
                }
            }
            // Parse failures are swallowed silently, leaving the text as it was, unlike
            // OKToGoToCalc, which shows a message.
            this.Enabled = true;
        }
        #endregion

        #region ZeroButton_Pressed
        /// <summary>
        /// Digit handler pattern shared by all ten digit keys. Replace mode sets the text to the
        /// digit and switches to append mode. Append mode adds the digit only when OKToWrite allows
        /// it.
        /// </summary>
        private void ZeroButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    // OKToWrite limits digits after a separator. With CommaOrDotInText returning
                    // false it allows every digit.
                    if (OKToWrite())
                        CalculatorText += "0";
                    break;
                case TextPanelMode.InFocus:                    
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    // Switching the mode before the assignment makes the setter draw the new
                    // single digit unhighlighted.
                    CalculatorText = "0";
                    break;
                default: //do nothing
                    break;
            }
        }
        #endregion

        #region NineButton_Pressed
        /// <summary>
        /// Same behaviour as ZeroButton_Pressed, for the digit 9.
        /// </summary>
        private void NineButton_Pressed(object sender, EventArgs e)
        {switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                        CalculatorText += "9";
                    break;
                case TextPanelMode.InFocus:                    
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "9";
                    break;
                default: //do nothing
                    break;
            }
        }
        #endregion
        #region EightButton_Pressed
        /// <summary>
        /// Same behaviour as ZeroButton_Pressed, for the digit 8.
        /// </summary>
        private void EightButton_Pressed(object sender, EventArgs e)
        {switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                        CalculatorText += "8";
                    break;
                case TextPanelMode.InFocus:                    
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "8";
                    break;
                default: //do nothing
                    break;
            }
        }
        #endregion
        #region SevenButton_Pressed
        /// <summary>
        /// Same behaviour as ZeroButton_Pressed, for the digit 7.
        /// </summary>
        private void SevenButton_Pressed(object sender, EventArgs e)
        {switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                        CalculatorText += "7";
                    break;
                case TextPanelMode.InFocus:                    
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "7";
                    break;
                default: //do nothing
                    break;
            }
        }
        #endregion
        #region SixButton_Pressed
        /// <summary>
        /// Same behaviour as ZeroButton_Pressed, for the digit 6.
        /// </summary>
        private void SixButton_Pressed(object sender, EventArgs e)
        {switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                        CalculatorText += "6";
                    break;
                case TextPanelMode.InFocus:                    
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "6";
                    break;
                default: //do nothing
                    break;
            }
        }
        #endregion
        #region FiveButton_Pressed
        /// <summary>
        /// Same behaviour as ZeroButton_Pressed, for the digit 5.
        /// </summary>
        private void FiveButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                        CalculatorText += "5";
                    break;
                case TextPanelMode.InFocus:                    
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "5";
                    break;
                default: //do nothing
                    break;
            }
        }
        #endregion
        #region FourButton_Pressed
        /// <summary>
        /// Same behaviour as ZeroButton_Pressed, for the digit 4.
        /// </summary>
        private void FourButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                        CalculatorText += "4";
                    break;
                case TextPanelMode.InFocus:                    
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "4";
                    break;
                default: //do nothing
                    break;
            }
        }
        #endregion
        #region ThreeButton_Pressed
        /// <summary>
        /// Same behaviour as ZeroButton_Pressed, for the digit 3.
        /// </summary>
        private void ThreeButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                        CalculatorText += "3";
                    break;
                case TextPanelMode.InFocus:                    
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "3";
                    break;
                default: //do nothing
                    break;
            }
        }
        #endregion
        #region TwoButton_Pressed
        /// <summary>
        /// Same behaviour as ZeroButton_Pressed, for the digit 2.
        /// </summary>
        private void TwoButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                        CalculatorText += "2";
                    break;
                case TextPanelMode.InFocus:                    
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "2";
                    break;
                default: //do nothing
                    break;
            }
        }
        #endregion
        #region OneButton_Pressed
        /// <summary>
        /// Same behaviour as ZeroButton_Pressed, for the digit 1.
        /// </summary>
        private void OneButton_Pressed(object sender, EventArgs e)
        {switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                        CalculatorText += "1";
                    break;
                case TextPanelMode.InFocus:                    
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "1";
                    break;
                default: //do nothing
                    break;
            }
        }
        #endregion

        #region RatioToPercentButton_Pressed
        /// <summary>
        /// Divides the parsed text by 100 and rounds to 3 decimals, so "25" becomes "0.25" when the
        /// culture uses '.' as its decimal separator.
        /// </summary>
        private void RatioToPercentButton_Pressed(object sender, EventArgs e)
        {
            try
            {
                // The flag is set before parsing, so even a failed parse blocks later presses from
                // converting.
                if (!bConverted)
                {
                    bConverted = true;
                    // A parse failure is caught below and shows the not-valid message, and the
                    // text stays unchanged.
                    CalculatorText = Convert.ToString(Math.Round(((Convert.ToSingle(CalculatorText)) / 100), 3));
                }
            }
            catch
            {
                TellThingsHaveBeenChosenForm TellNotAValidFirstPart = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
                TellNotAValidFirstPart.Visible = true;
                TellNotAValidFirstPart.Activate();
            }
        }
        #endregion
        #region DegToPercentButton_Pressed
        /// <summary>
        /// Treats the text as an angle in degrees and replaces it with its slope in percent, 100
        /// times the tangent, rounded to 2 decimals.
        /// </summary>
        private void DegToPercentButton_Pressed(object sender, EventArgs e)
        {
            try
            {
                // For example, "45" gives 100 times tan(pi/4), about 99.99999999999999, which
                // rounds to 100. This conversion can run any number of times, since it ignores
                // bConverted.
                CalculatorText = Convert.ToString(Math.Round(100 * Math.Tan((Math.PI * Convert.ToDouble(CalculatorText)) / 180), 2));
            }
            catch
            {
                TellThingsHaveBeenChosenForm TellNotAValidFirstPart = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
                TellNotAValidFirstPart.Visible = true;
                TellNotAValidFirstPart.Activate();
            }
        }
        #endregion
        #region RemoveSign
        /// <summary>
        /// Deletes from the end of the text, and the decimal separator differs by platform: '.' on
        /// WinCE and ',' on Win32NT. A trailing separator is removed on its own, so "12." becomes
        /// "12" on WinCE. On NotSupportedOS nothing is removed, and empty text is left unchanged.
        /// </summary>
        internal void RemoveSign()
        {
            // The length test keeps Substring and Remove from running on empty text.
            if (CalculatorText.Length > 0)
            {
                switch (TypeOfOperatingSystem)
                {
                    case enumTypeOfOperatingSystem.WinCE:
                        // Both inner branches drop the final character. A lone "." becomes "", and
                        // "123" becomes "12".
                        if (CalculatorText.Substring(CalculatorText.Length - 1, 1) == ".")
                        {
                            if (CalculatorText.Length >= 2)
                            {
                                CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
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
                    case enumTypeOfOperatingSystem.Win32NT:
                        // Same rule as the WinCE case, but the separator tested here is ','.
                        if (CalculatorText.Substring(CalculatorText.Length - 1, 1) == ",")
                        {
                            if (CalculatorText.Length >= 2)
                            {
                                CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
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
        #endregion
        #region DisposeAndClose
        /// <summary>
        /// Releases the text bitmap, its Graphics, the brushes, the picture boxes and every button,
        /// then closes the form. Every step checks for null, so it can run even if construction
        /// stopped part way.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Fields are not cleared after disposal, so the second pass further down calls Dispose
            // on the same objects again.
            if (TextGraphics != null)
                TextGraphics.Dispose();
            if (TextBitmap != null)
                TextBitmap.Dispose();
            if (NextButton != null)
                NextButton.Dispose();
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
            if (BackButton != null)
                BackButton.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            // Unsubscribing with newly created delegates still removes the original handlers,
            // because delegates compare equal by target and method.
            if (TextPictureBox != null)
                TextPictureBox.MouseUp -= new MouseEventHandler(TextPictureBox_MouseUp);
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            #region NextButton
            if (NextButton != null)
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            #endregion
            if (OneButton != null)
                OneButton.Pressed -= new EventHandler(OneButton_Pressed);
            if (TwoButton != null)
                TwoButton.Pressed -= new EventHandler(TwoButton_Pressed);
            if (ThreeButton != null)
                ThreeButton.Pressed -= new EventHandler(ThreeButton_Pressed);
            if (FourButton != null)
                FourButton.Pressed -= new EventHandler(FourButton_Pressed);
            if (FiveButton != null)
                FiveButton.Pressed -= new EventHandler(FiveButton_Pressed);
            if (SixButton != null)
                SixButton.Pressed -= new EventHandler(SixButton_Pressed);
            if (SevenButton != null)
                SevenButton.Pressed -= new EventHandler(SevenButton_Pressed);
            if (EightButton != null)
                EightButton.Pressed -= new EventHandler(EightButton_Pressed);
            if (NineButton != null)
                NineButton.Pressed -= new EventHandler(NineButton_Pressed);
            if (ZeroButton != null)
                ZeroButton.Pressed -= new EventHandler(ZeroButton_Pressed);
            if (CommaButton != null)
                CommaButton.Pressed -= new EventHandler(CommaButton_Pressed);
            if (BackSpaceButton != null)
                BackSpaceButton.Pressed -= new EventHandler(BackSpaceButton_Pressed);

            // Second disposal pass over the same objects, in the same order as the first.
            if (TextGraphics != null)
                TextGraphics.Dispose();
            if (TextBitmap != null)
                TextBitmap.Dispose();
            if (NextButton != null)
                NextButton.Dispose();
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
            if (BackButton != null)
                BackButton.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();


            // Final step. It closes and disposes the form itself, after all of its own fields have
            // been handled.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
        #region OKToWrite
        /// <summary>
        /// Decides whether another digit may be appended by looking at the operand being typed: the
        /// whole text, or the part after ':' or '-'.
        /// </summary>
        private bool OKToWrite()
        {
            string checkString = CalculatorText;
            // Empty text always accepts a digit.
            if (checkString.Length == 0)
                return true;

            // The part after the operator is checked on its own. For "10-" that part is "", and
            // for "10-2.5" it is "2.5".
            if (PlussMinusInTextBox())
            {//Split can only split with two parts that are adjunct.
                char[] chars = new char[2] { ':', '-' };
                string[] allDecidedParts = CalculatorText.Split(chars);
                // Split never returns an empty array, and text reaching this point holds ':' or
                // '-', so index 1 exists.
                if (allDecidedParts.Length > 0)
                    checkString = allDecidedParts[1];
            }
            // CommaOrDotInText returns false, so this returns true for every text that reaches it.
            if (!CommaOrDotInText(checkString))
                return true;
            else
            {//Split can only split with two parts that are adjunct.
                // Separator branch. The operand is split at '.' or ','.
                char[] chars = new char[2] { '.', ',' };
                string[] allDecidedParts = checkString.Split(chars);
                if (allDecidedParts.Length > 1)
                {
                    // A trailing separator, as in "1.", leaves an empty last part and allows a
                    // digit. "1.5" has a non-empty last part, so further digits are refused.
                    if (allDecidedParts[allDecidedParts.Length - 1].Length < 1)
                        return true;
                    else
                    {
                        chars = new char[2] { ':', '-' };
                        return false;
                    }
                }
                else
                {
                    // With no separator found, the operand may grow only while it is shorter than
                    // 2 characters.
                    if (allDecidedParts[0].Length < 2)
                        return true;
                    else
                        return false;
                }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Releases the designer container when disposing and one is present, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Sets a 638 by 455 client area with DPI-based scaling at 96 dpi, batching the changes
        /// between SuspendLayout and ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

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
