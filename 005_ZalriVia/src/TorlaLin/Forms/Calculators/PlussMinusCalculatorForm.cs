/*
 * Shows an on-screen keypad for entering one number, allowing at most a single plus or minus
 * between two operands, and writes the accepted value back to the form that opened it. One
 * constructor targets a Calculator control; the other targets whichever X, Y or Z text of a
 * CoordinateCalculatorForm has focus. Both call Initialize, which builds the buttons, the text
 * bitmap and the upper limit, before seeding CalculatorText, because that property's setter
 * redraws the bitmap. Every key handler edits CalculatorText, so each edit is redrawn at once.
 * Save parses the text and checks its sign and upper limit, then stores it in the target, re-shows
 * the calling form and disposes this one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Globalization;
using OpenNETCF.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.Business.Entities;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Forms.Calculators
{
    public class PlussMinusCalculatorForm : ZalriViaForm
    {
        /// <summary>
        /// Backing store for CalculatorText; change it only through the property so the panel
        /// bitmap is redrawn.
        /// </summary>
        private string sText;
        /// <summary>
        /// InFocus means the user tapped the text panel: it is drawn highlighted, and the next key
        /// replaces the whole text instead of appending to it.
        /// </summary>
        private enum TextPanelMode { InFocus, NotInFocus };
        /// <summary>
        /// Drawing surface over TextBitmap, created once in Initialize and reused by every
        /// DrawTextLabel call.
        /// </summary>
        private Graphics TextGraphics;
        private Bitmap TextBitmap;
        /// <summary>
        /// When true, OKToGoToCalc rejects any value below zero.
        /// </summary>
        private Boolean bMustBePositive;
        private int iCalculatorTextBoxDistanceFromPanelSide;
        private TextPanelMode textPanelModeEnum;
        private PictureBoxButton NextButton;
        private Brush TextBrush;
        private Color TextBackGroundColor;
        private PictureBox TextPictureBox;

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
        private PictureBoxButton PlussButton;
        private PictureBoxButton MinusButton;
        private PictureBoxButton EqualsButton;

        private PictureBoxButton BackButton;
        private System.ComponentModel.IContainer components;

        private CoordinateCalculatorForm coordinateCalculatorForm;

        /// <summary>
        /// Set by DeterminTypeOfOperatingSystem; RemoveSign uses it to decide which trailing
        /// separator character is removed together with the character before it.
        /// </summary>
        private enumTypeOfOperatingSystem TypeOfOperatingSystem;
        private enum enumTypeOfOperatingSystem
        {
            Win32NT, WinCE, NotSupportedOS
        };

        /// <summary>
        /// Chooses the upper limit that Initialize stores in fMaximumValue; the limit is checked
        /// when Save is pressed.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum TypeOfValue { DiggingHeight, DitchWidth, HeightCanalStartCanalFloor, LengthCanalFloor, Coordinate }
        /// <summary>
        /// True only when the coordinate constructor is used; NextButton_Pressed then writes to
        /// coordinateCalculatorForm instead of calculatorToWriteTo.
        /// </summary>
        Boolean bCoordinateCalculator;
        ZalriViaForm callingForm;
        Calculator calculatorToWriteTo;

        /// <summary>
        /// Upper bound checked in NextButton_Pressed. There is no lower bound apart from the
        /// bMustBePositive sign check.
        /// </summary>
        private Double fMaximumValue;

        /// <summary>
        /// Opens the keypad for a Calculator control and starts from that control's current Text.
        /// </summary>
        public PlussMinusCalculatorForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, Calculator calculatorIncoming, Boolean bMustBePositiveIncoming, TypeOfValue typeOfValueIncoming)
        {
            InitializeComponent();
            // mainMenuForm is assigned first because the lines after it, and Initialize, read
            // graphic parameters and helpers through it.
            mainMenuForm = mainMenuFormIncoming;
            iCalculatorTextBoxDistanceFromPanelSide = mainMenuForm.graphicParameters.CalculatorButtonDistanceFromSide;
            bMustBePositive = bMustBePositiveIncoming;
            callingForm = zalriViaFormIncoming;
            calculatorToWriteTo = calculatorIncoming;
            // The platform must be known before any backspace is pressed; this constructor sets it
            // before building the form.
            TypeOfOperatingSystem = DeterminTypeOfOperatingSystem();
            Initialize(typeOfValueIncoming);
            // Set last because the setter calls DrawTextLabel, which needs the bitmap, graphics
            // and picture box that Initialize creates.
            CalculatorText = calculatorIncoming.Text;
        }

        /// <summary>
        /// Builds the keypad buttons, the bitmap that displays the text, and its picture box, draws
        /// the title, and picks fMaximumValue from the value type. The text itself is drawn later,
        /// when a constructor assigns CalculatorText.
        /// </summary>
        private void Initialize(TypeOfValue typeOfValueIncoming)
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            ButtonSettings();

            // The size is taken from the calculator layout helper, so the bitmap and the picture
            // box that shows it are exactly the same size.
            Size TextBitmapSize = new Size();
            TextBitmapSize = mainMenuForm.gmc.calculatorMet.TextBitmapSize(this);

            TextBitmap = new Bitmap(TextBitmapSize.Width, TextBitmapSize.Height);
            TextGraphics = Graphics.FromImage(TextBitmap);

            // Starting out of focus means the first digit pressed is appended to the incoming text
            // rather than replacing it.
            textPanelModeEnum = TextPanelMode.NotInFocus;

            TextPictureBox = new PictureBox();
            this.Controls.Add(TextPictureBox);
            TextPictureBox.Size = TextBitmap.Size;
            TextPictureBox.Location = mainMenuForm.gmc.calculatorMet.CalcPanelLocation(this, false);
            // Tapping the text panel toggles InFocus and NotInFocus; see TextPictureBox_MouseUp.
            TextPictureBox.MouseUp += new MouseEventHandler(TextPictureBox_MouseUp);
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_40f);
            TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor); ;
            TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;

            ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(162, 162, 162));
            ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);

            // The title is drawn with the text box background colour at a fixed vertical position
            // of 100 on the form's own drawing surface.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Navigation_Calculator, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f), new SolidBrush(TextBackGroundColor), mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 100);

            // The four measurement types share one limit: 40 is passed through
            // Return_Right_MeasUnit, so the stored maximum depends on that conversion. Coordinates
            // get 100000000000. The default branch covers only values outside the five named
            // members and uses 10000.
            switch (typeOfValueIncoming)
            {
                case (TypeOfValue.DiggingHeight):
                    fMaximumValue = mainMenuForm.ex.Return_Right_MeasUnit(40);
                    break;
                case (TypeOfValue.DitchWidth):
                    fMaximumValue = mainMenuForm.ex.Return_Right_MeasUnit(40);
                    break;
                case (TypeOfValue.LengthCanalFloor):
                    fMaximumValue = mainMenuForm.ex.Return_Right_MeasUnit(40);
                    break;
                case (TypeOfValue.HeightCanalStartCanalFloor):
                    fMaximumValue = mainMenuForm.ex.Return_Right_MeasUnit(40);
                    break;
                case (TypeOfValue.Coordinate):
                    fMaximumValue = 100000000000;
                    break;
                default:
                    fMaximumValue = 10000;
                    break;
            }
            this.BringToFront();
            TextPictureBox.BringToFront();
        }

        /// <summary>
        /// Opens the keypad for a coordinate form. Which of its X, Y or Z texts is edited and later
        /// written back depends on that form's textBoxFocues, read both here and in
        /// NextButton_Pressed.
        /// </summary>
        public PlussMinusCalculatorForm(MainMenuForm mainMenuFormIncoming, CoordinateCalculatorForm coordinateFormIncoming, Boolean bMustBePositiveIncoming, TypeOfValue typeOfValueIncoming)
        {
            InitializeComponent();
            // This flag makes NextButton_Pressed write to coordinateCalculatorForm;
            // calculatorToWriteTo stays unassigned on this path.
            bCoordinateCalculator = true;
            mainMenuForm = mainMenuFormIncoming;
            iCalculatorTextBoxDistanceFromPanelSide = mainMenuForm.graphicParameters.CalculatorButtonDistanceFromSide;
            bMustBePositive = bMustBePositiveIncoming;
            callingForm = coordinateFormIncoming;
            coordinateCalculatorForm = coordinateFormIncoming;

            // DeterminTypeOfOperatingSystem is not called on this path, so TypeOfOperatingSystem
            // keeps the enum's default first member, Win32NT, which RemoveSign then uses.
            Initialize(typeOfValueIncoming);
            // If textBoxFocues matches none of the three cases, CalculatorText is never assigned
            // and the panel stays undrawn until the first key is pressed.
            switch (coordinateFormIncoming.textBoxFocues)
            {
                case (CoordinateCalculatorForm.TextBoxFocus.XTextBox):
                    CalculatorText = coordinateFormIncoming.sText_X;
                    break;
                case (CoordinateCalculatorForm.TextBoxFocus.YTextBox):
                    CalculatorText = coordinateFormIncoming.sText_Y;
                    break;
                case (CoordinateCalculatorForm.TextBoxFocus.ZTextBox):
                    CalculatorText = coordinateFormIncoming.sText_Z;
                    break;
            }
        }

        /// <summary>
        /// Each tap flips the panel mode and redraws it. Tapping twice returns to append mode
        /// without changing the text.
        /// </summary>
        private void TextPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (TextPanelMode.InFocus):
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    break;
                case (TextPanelMode.NotInFocus):
                    textPanelModeEnum = TextPanelMode.InFocus;
                    break;
            }
            DrawTextLabel();
        }

        /// <summary>
        /// Every assignment redraws the panel, so key handlers only need to set this property. Its
        /// value is null until a constructor assigns it.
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

        /// <summary>
        /// Repaints the whole bitmap from sText. InFocus draws a green rectangle inset 5 pixels on
        /// every side; for a 300 by 80 bitmap that fills 290 by 70 starting at (5,5). The white
        /// text is drawn at (1,1). NotInFocus draws the text in the normal colour on a plain
        /// background.
        /// </summary>
        private void DrawTextLabel()
        {
            switch (textPanelModeEnum)
            {
                case (TextPanelMode.InFocus):
                    TextGraphics.Clear(TextBackGroundColor);
                    TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                    TextGraphics.DrawString(sText, TextFont, ChosenTextBrush, 1, 1);
                    // The picture box is handed the same bitmap object after every redraw.
                    TextPictureBox.Image = TextBitmap;

                    break;
                case (TextPanelMode.NotInFocus):
                    TextGraphics.Clear(TextBackGroundColor);
                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                    TextPictureBox.Image = TextBitmap;

                    break;
            }
        }

        /// <summary>
        /// Maps the runtime platform to the three values this form uses. Only WinCE and Win32NT get
        /// their own values; every other platform becomes NotSupportedOS. The method stores the
        /// result in the field and also returns it.
        /// </summary>
        private enumTypeOfOperatingSystem DeterminTypeOfOperatingSystem()
        {
            switch (System.Environment.OSVersion.Platform)
            {
                case (PlatformID.WinCE):
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.WinCE;
                    break;
                case (PlatformID.Win32NT):
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.Win32NT;
                    break;
                case (PlatformID.Win32S):
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS;
                    break;
                case (PlatformID.Win32Windows):
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS;
                    break;
                default:
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS;
                    break;
            }
            return TypeOfOperatingSystem;
        }

        /// <summary>
        /// Creates the cancel and save buttons and the fifteen keypad buttons through the shared
        /// button helper, which places them on this form, and attaches one Pressed handler to each.
        /// DisposeAndClose detaches the same handlers.
        /// </summary>
        private void ButtonSettings()
        {
            // This rectangle is computed from the menu back button parameters and the form
            // location.
            Rectangle BackButtonRectangle = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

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

            PlussButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Pluss);
            PlussButton.Pressed += new EventHandler(PlussButton_Pressed);

            SevenButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Seven);
            SevenButton.Pressed += new EventHandler(SevenButton_Pressed);

            EightButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Eight);
            EightButton.Pressed += new EventHandler(EightButton_Pressed);

            NineButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Nine);
            NineButton.Pressed += new EventHandler(NineButton_Pressed);

            MinusButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Minus);
            MinusButton.Pressed += new EventHandler(MinusButton_Pressed);

            ZeroButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Zero);
            ZeroButton.Pressed += new EventHandler(ZeroButton_Pressed);

            CommaButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Comma);
            CommaButton.Pressed += new EventHandler(CommaButton_Pressed);

            BackSpaceButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.BackSpace);
            BackSpaceButton.Pressed += new EventHandler(BackSpaceButton_Pressed);

            EqualsButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.EqualsButton);
            EqualsButton.Pressed += new EventHandler(EqualsButton_Pressed);
        }

        /// <summary>
        /// Validates CalculatorText before Save. Empty text is rejected. Commas are turned into
        /// dots, and the result is written back through the property, so the panel is redrawn. The
        /// text is then parsed with the invariant culture: "-2,5" becomes "-2.5" and parses to
        /// -2.5, which is rejected only when bMustBePositive is true. Text that does not parse,
        /// such as "3+4" or a lone "+", lands in the catch block and shows the same not-valid
        /// message.
        /// </summary>
        private Boolean OKToGoToCalc()
        {
            if (CalculatorText.Length > 0)
            {
                try
                {
                    // Writing the normalized text back lets NextButton_Pressed parse
                    // CalculatorText again with the invariant culture without repeating this step.
                    CalculatorText = CalculatorText.Replace(',', '.');
                    Double DoubleValue = Convert.ToDouble(CalculatorText, CultureInfo.InvariantCulture);
                    if (bMustBePositive == true)
                    {
                        if (DoubleValue < 0)
                        {
                            TellNumberNotValid();
                            return false;
                        }
                        else
                        { return true; }
                    }
                    else
                    { 
                        return true; 
                    }
                }
                catch
                {
                    // Shows the same message pair as TellNumberNotValid, built inline.
                    TellThingsHaveBeenChosenForm myTellNumberNotValid = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
                    myTellNumberNotValid.Visible = true;
                    myTellNumberNotValid.Activate();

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
        /// Opens the not-valid message form with this form and the main menu, and makes it visible
        /// and active.
        /// </summary>
        private void TellNumberNotValid()
        {
            TellThingsHaveBeenChosenForm myTellNumberNotValid = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart);
            myTellNumberNotValid.Visible = true;
            myTellNumberNotValid.Activate();
        }

        /// <summary>
        /// Save handler. The form is disabled first. Validation, then the upper limit, must pass
        /// before the value is written to its target. On success the calling form is made visible,
        /// enabled and active, and this form is disposed. On either failure a message form is
        /// opened and this form stays open.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            if (OKToGoToCalc() == true)
            {
                // Only the upper limit is checked here. With the coordinate limit of 100000000000,
                // "-5" passes unless bMustBePositive is set.
                if (Convert.ToDouble(CalculatorText, CultureInfo.InvariantCulture) > fMaximumValue)
                {
                    TellThingsHaveBeenChosenForm myTellNumberNotValid = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_TooBigFirstPart, mainMenuForm.allTextStrings.Navigation_TooBigSecondPart);
                    myTellNumberNotValid.Visible = true;
                    myTellNumberNotValid.Activate();
                }
                else
                {
                    if (bCoordinateCalculator == true)
                    {
                        // Writes to whichever coordinate text had focus when Save was pressed; any
                        // other focus value writes nothing but still closes the form.
                        switch (coordinateCalculatorForm.textBoxFocues)
                        {
                            case (CoordinateCalculatorForm.TextBoxFocus.XTextBox):
                                coordinateCalculatorForm.CalculatorText_X = CalculatorText;
                                break;
                            case (CoordinateCalculatorForm.TextBoxFocus.YTextBox):
                                coordinateCalculatorForm.CalculatorText_Y = CalculatorText;
                                break;
                            case (CoordinateCalculatorForm.TextBoxFocus.ZTextBox):
                                coordinateCalculatorForm.CalculatorText_Z = CalculatorText;
                                break;
                        }
                    }
                    else
                    {
                        // The target's mode is set before its Text, so its next redraw shows the
                        // new value in the normal, unhighlighted style.
                        calculatorToWriteTo.textPanelModeEnum = Calculator.TextPanelMode.NotInFocus;
                        calculatorToWriteTo.Text = CalculatorText;
                    }
                    callingForm.Visible = true;
                    callingForm.Enabled = true;
                    callingForm.Activate();
                    DisposeAndClose();
                }
            }
        }

        /// <summary>
        /// Adds a decimal separator, always as a dot. In focus, it replaces the text with ".".
        /// Otherwise it appends a dot when the text has no separator yet, or when an operator is
        /// present and the second operand has none. So "1.5+2" becomes "1.5+2.", while "1.5" and
        /// "1.5+2.3" stay unchanged. Empty text becomes ".".
        /// </summary>
        private void CommaButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (TextPanelMode.InFocus):
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = ".";
                    break;
                case (TextPanelMode.NotInFocus):
                    if (CommaOrDotInText(CalculatorText) == true)
                    {
                        if (PlussMinusInTextBox() == true && CommainLastPart() == false)
                        {
                            CalculatorText = CalculatorText + ".";
                        }
                    }
                    else
                    {
                        CalculatorText = CalculatorText + ".";
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns true only when the text has an operator and the part after the first '+' or '-'
        /// holds a separator. "4+0.2" gives ["4","0.2"] and true. Text without an operator gives
        /// false.
        /// </summary>
        private bool CommainLastPart()
        {
            bool bReturn = false;
            if (PlussMinusInTextBox())
            {
                string[] SplitString = CalculatorText.Split(new char[] { '+', '-' });
                // PlussMinusInTextBox also returns true for empty text, and splitting "" yields
                // one element, so this check avoids reading past the array.
                if (SplitString.Length > 1)
                {
                    if (CommaOrDotInText(SplitString[1]) == true)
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

        /// <summary>
        /// Returns true when the string has at least one ',' or '.'. Empty input returns false.
        /// </summary>
        public Boolean CommaOrDotInText(string sIncoming)
        {
            Boolean bReturn = false;
            for (int i = 0; i < sIncoming.Length; i++)
            {
                if (sIncoming.Substring(i, 1) == "," || sIncoming.Substring(i, 1) == ".")
                {
                    bReturn = true;
                    break;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Returns true when the text holds a '+' or '-', and also when it is empty. The empty case
        /// makes the operator buttons ignore presses on an empty panel in append mode.
        /// </summary>
        public Boolean PlussMinusInTextBox()
        {
            Boolean bReturn = false;
            char[] myArray = CalculatorText.ToCharArray();

            for (int i = 0; i < myArray.Length; i++)
            {
                if (myArray[i] == '+' || myArray[i] == '-')
                {
                    bReturn = true;
                    break;
                }
            }
            if (CalculatorText.Length == 0)
            {
                bReturn = true;
            }
            return bReturn;
        }

        /// <summary>
        /// In focus, backspace clears the whole text and leaves focus mode; otherwise it removes
        /// characters through RemoveSign.
        /// </summary>
        private void BackSpaceButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (TextPanelMode.InFocus):
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "";
                    break;
                case (TextPanelMode.NotInFocus):
                    RemoveSign();
                    break;
            }
        }

        /// <summary>
        /// Cancel: the calling form is restored and this form disposed, and nothing is written to
        /// the target.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            callingForm.Visible = true;
            callingForm.Activate();
            callingForm.Enabled = true;
            DisposeAndClose();
        }

        /// <summary>
        /// Adds '+' only when the text has no operator yet, so at most one operator exists and
        /// EqualsButton_Pressed sees at most two operands. When an operator is already present, the
        /// press is ignored even in focus mode, and the mode stays as it is.
        /// </summary>
        private void PlussButton_Pressed(object sender, EventArgs e)
        {
            if (PlussMinusInTextBox() == false)
            {
                switch (textPanelModeEnum)
                {
                    case (TextPanelMode.InFocus):
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        CalculatorText = "+";
                        break;
                    case (TextPanelMode.NotInFocus):
                        CalculatorText = CalculatorText + "+";
                        break;
                }
            }
        }

        /// <summary>
        /// Same rule as the plus button. Because empty text counts as containing an operator, a
        /// leading minus can only be entered from focus mode, where "-" replaces the text.
        /// </summary>
        private void MinusButton_Pressed(object sender, EventArgs e)
        {
            if (PlussMinusInTextBox() == false)
            {
                switch (textPanelModeEnum)
                {
                    case (TextPanelMode.InFocus):
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        CalculatorText = "-";
                        break;
                    case (TextPanelMode.NotInFocus):
                        CalculatorText = CalculatorText + "-";
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluates "a+b" or "a-b" in place. The text is split on both operators and elements 0
        /// and 1 are parsed invariantly. The operation is chosen by whether any '+' is present, and
        /// the result is rounded to 3 decimals: "10.25+3.5" becomes "13.75". The form is disabled
        /// during the work and enabled again at the end.
        /// </summary>
        private void EqualsButton_Pressed(object sender, EventArgs e)
        {   
            this.Enabled = false;
            if (CalculatorText.Length > 0)
            {
                string[] SplitString = CalculatorText.Split(new char[] { '+', '-' });
                // A single part means there is no operator, so the text is left unchanged.
                if (SplitString.Length > 1)
                {
                    try
                    {
                        // An empty operand throws here. "5+" gives ["5",""], and "-5-2" gives
                        // ["","5","2"], so element 0 is empty. Either way the catch leaves the
                        // text unchanged.
                        double foerste = Convert.ToDouble(SplitString[0], CultureInfo.InvariantCulture);
                        double anden = Convert.ToDouble(SplitString[1], CultureInfo.InvariantCulture);

                        if (CalculatorText.Contains("+"))
                        {
                            CalculatorText = Math.Round(foerste + anden, 3).ToString(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            CalculatorText = Math.Round(foerste - anden, 3).ToString(CultureInfo.InvariantCulture);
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
        /// Digit handler. In focus it replaces the text with the digit and leaves focus mode;
        /// otherwise it appends only when OKToWrite allows it. The nine other digit handlers follow
        /// the same pattern.
        /// </summary>
        private void ZeroButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (TextPanelMode.InFocus):
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "0";
                    break;
                case (TextPanelMode.NotInFocus):
                    // OKToWrite caps the current operand at two decimals, so "3.25" ignores a
                    // further zero.
                    if (OKToWrite() == true)
                    {
                        CalculatorText = CalculatorText + "0";
                    }
                    break;
            }
        }

        /// <summary>
        /// Nine follows the same replace-or-append rule as ZeroButton_Pressed.
        /// </summary>
        private void NineButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (TextPanelMode.InFocus):
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "9";
                    break;
                case (TextPanelMode.NotInFocus):
                    if (OKToWrite() == true)
                    { 
                        CalculatorText = CalculatorText + "9";
                    }
                    break;
            }
        }

        private void EightButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (TextPanelMode.InFocus):
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "8";
                    break;
                case (TextPanelMode.NotInFocus):
                    if (OKToWrite() == true)
                    {
                        CalculatorText = CalculatorText + "8";
                    }
                    break;
            }
        }

        private void SevenButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (TextPanelMode.InFocus):
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "7";
                    break;
                case (TextPanelMode.NotInFocus):
                    if (OKToWrite() == true)
                    {
                        CalculatorText = CalculatorText + "7";
                    }
                    break;
            }
        }

        private void SixButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (TextPanelMode.InFocus):
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "6";
                    break;
                case (TextPanelMode.NotInFocus):
                    if (OKToWrite() == true)
                    {
                        CalculatorText = CalculatorText + "6";
                    }
                    break;
            }
        }

        private void FiveButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (TextPanelMode.InFocus):
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "5";
                    break;
                case (TextPanelMode.NotInFocus):
                    if (OKToWrite() == true)
                    {
                        CalculatorText = CalculatorText + "5";
                    }
                    break;
            }
        }

        private void FourButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (TextPanelMode.InFocus):
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "4";
                    break;
                case (TextPanelMode.NotInFocus):
                    if (OKToWrite() == true)
                    {
                        CalculatorText = CalculatorText + "4";
                    }
                    break;
            }
        }

        private void ThreeButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (TextPanelMode.InFocus):
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "3";
                    break;
                case (TextPanelMode.NotInFocus):
                    if (OKToWrite() == true)
                    {
                        CalculatorText = CalculatorText + "3";
                    }
                    break;
            }
        }

        private void TwoButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (TextPanelMode.InFocus):
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "2";
                    break;
                case (TextPanelMode.NotInFocus):
                    if (OKToWrite() == true)
                    {
                        CalculatorText = CalculatorText + "2";
                    }
                    break;
            }
        }

        /// <summary>
        /// The last digit handler; like the others, it never checks the upper limit, which is
        /// checked only on Save.
        /// </summary>
        private void OneButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (TextPanelMode.InFocus):
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "1";
                    break;
                case (TextPanelMode.NotInFocus):
                    if (OKToWrite() == true)
                    {
                        CalculatorText = CalculatorText + "1";
                    }
                    break;
            }
        }

        /// <summary>
        /// Removes the last character. If that character is the platform's separator (',' on
        /// Win32NT, '.' on WinCE), the character before it is removed too: on WinCE "12." becomes
        /// "1", and "." alone becomes "". For NotSupportedOS nothing is removed. Empty text is left
        /// as it is.
        /// </summary>
        public void RemoveSign()
        {
            if (CalculatorText.Length > 0)
            {
                switch (TypeOfOperatingSystem)
                {
                    case (enumTypeOfOperatingSystem.Win32NT):
                        if (CalculatorText.Substring(CalculatorText.Length - 1, 1) == ",")
                        {
                            // A lone separator has no preceding character, so only one character
                            // is removed; this keeps Remove within range.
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
                    case (enumTypeOfOperatingSystem.WinCE):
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
        /// Releases the drawing objects, brushes, buttons and picture boxes, detaches every handler
        /// attached in Initialize and ButtonSettings, repeats the Dispose calls, and finally closes
        /// through UseFulDisposeMethods.CloseAndDispose. It runs after Save succeeds and after
        /// Cancel.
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


            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            // Handlers are detached in the same order they were attached.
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

            // The same null-checked Dispose sequence as at the start of this method runs again
            // before the form is closed.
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


            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            // Closing comes last, after all resources owned by this form have been released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }


        /// <summary>
        /// Decides whether a digit may be appended in append mode. Empty text is allowed. When an
        /// operator exists, only the part after the first '+' or '-' is checked. An operand without
        /// a separator has no length cap; one with a separator allows at most two digits after it.
        /// "12.3" allows another digit and "12.34" refuses one. "5+1.25" refuses, while "1.25+"
        /// allows, since its second part is empty.
        /// </summary>
        private Boolean OKToWrite()
        {
            Boolean bFlag = false;
            string sTemp = CalculatorText;
            if (sTemp.Length == 0)
            {
                bFlag = true;
            }
            else
            {
                if (PlussMinusInTextBox() == true)
                {
                    char[] myCharToSplitBy = new char[] { '+', '-' };
                    string[] mySplitArray;
                    mySplitArray = CalculatorText.Split(myCharToSplitBy);
                    // Text that is not empty and contains an operator always splits into at least
                    // two parts, so index 1 exists here.
                    if (mySplitArray.Length != 0)
                    {
                        sTemp = mySplitArray[1];
                    }
                }
                if (CommaOrDotInText(sTemp) == false)
                {
                    bFlag = true;
                }
                else
                {
                    char[] myCharToSplitBy = new char[] { '.', ',' };
                    string[] mySplitArray;
                    mySplitArray = sTemp.Split(myCharToSplitBy);


                    if (mySplitArray.Length > 1)
                    {
                        // Counts the digits after the last separator. Fewer than 3 means a digit
                        // may be appended without exceeding two decimals.
                        if (mySplitArray[mySplitArray.Length - 1].Length < 3)
                        {
                            bFlag = true;
                        }
                        else
                        {
                            myCharToSplitBy = new char[] { '+', '-' };
                            bFlag = false;
                        }
                    }
                    else
                    {
                        if (mySplitArray[0].Length < 3)
                        {
                            bFlag = true;
                        }
                        else
                        {
                            bFlag = false;
                        }
                    }
                }
            }
            return bFlag;
        }

        /// <summary>
        /// Standard form disposal: the designer components container, if created, is disposed
        /// before the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 
        /// <summary>
        /// Designer setup: a 638 by 455 client area with DPI scaling and auto-scroll. The keypad
        /// and text panel are added at runtime in Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PlussMinusCalculatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "PlussMinusCalculatorForm";
            this.Text = "PlussMinusCalculatorForm";
            this.ResumeLayout(false);
        }
        #endregion

    }
}
