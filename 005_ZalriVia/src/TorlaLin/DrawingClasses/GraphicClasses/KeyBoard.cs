/*
 * Runs an on-screen touch keyboard on a caller's form. It places letter buttons and a text box
 * drawn into a bitmap, and swaps in a layout of digits and symbols on demand. Each key handler
 * either replaces the whole text, while the text panel is in its highlighted InFocus state, or
 * appends to it when OKToTypeMore allows. Every change goes through the Text setter, which may
 * drop or strip the initial label text, lower-cases new characters, redraws the box and turns on
 * lower case after the first character. ConstructorMethod must build the buttons before
 * GraphicsSettings assigns Text, and the owner reads Text and calls Dispose when done.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.DrawingClasses.GraphicClasses
{
    /// <summary>
    /// Every button and the text picture box are placed on callingWindowsForm and wired back to
    /// this instance. The owner therefore calls Dispose when the keyboard is no longer shown.
    /// </summary>
    public class KeyBoard
    {
        #region Private Variables
        /// <summary>
        /// Backing field for LowerCase. It is written only through the property (and its getter),
        /// so the button labels always follow it.
        /// </summary>
        private bool lowerCase;
        /// <summary>
        /// Created in KeyBoardButtonSettings. The Text setter resets its pressed state after the
        /// first character, so it must exist before Text is first assigned.
        /// </summary>
        private MenuPictureBoxButton LowerCaseButton;
        /// <summary>
        /// When true, the first Text assignment whose value differs from InitialLabelText is
        /// discarded, and the flag is cleared at that point.
        /// </summary>
        private bool skipFirst;
        /// <summary>
        /// Set together with skipFirst. On the first stored text that differs from
        /// InitialLabelText, every occurrence of the initial label is removed from it once, and the
        /// flag is cleared.
        /// </summary>
        private bool skipFirstSetup;
        /// <summary>
        /// Decides which extra symbol and national-letter buttons are created, whether case starts
        /// lowered, and, for PasswordWithCharactersHidden, that the text is drawn as asterisks.
        /// </summary>
        private TypeOfKeyBoard typeOfKeyBoard;
        /// <summary>
        /// Source of the graphic parameters, the letter, digit and prompt strings, the selected
        /// language and the button factory used for every key.
        /// </summary>
        private MainMenuForm mainMenuForm;

        /// <summary>
        /// The A to Z buttons are created for every language and keyboard type, so they are
        /// non-null once construction has finished.
        /// </summary>
        private PictureBoxButton AButton;

        private PictureBoxButton BButton;

        private PictureBoxButton CButton;

        private PictureBoxButton DButton;

        private PictureBoxButton EButton;

        private PictureBoxButton FButton;

        private PictureBoxButton GButton;

        private PictureBoxButton HButton;

        private PictureBoxButton IButton;

        private PictureBoxButton JButton;

        private PictureBoxButton KButton;

        private PictureBoxButton LButton;

        private PictureBoxButton MButton;

        private PictureBoxButton NButton;

        private PictureBoxButton OButton;

        private PictureBoxButton PButton;

        private PictureBoxButton QButton;

        private PictureBoxButton RButton;

        private PictureBoxButton SButton;

        private PictureBoxButton TButton;

        private PictureBoxButton UButton;

        private PictureBoxButton VButton;

        private PictureBoxButton WButton;

        private PictureBoxButton XButton;

        private PictureBoxButton YButton;

        private PictureBoxButton ZButton;

        /// <summary>
        /// ÆButton, ØButton and ÅButton exist only when the language contains those letters and the
        /// keyboard is not ForPasswordEtc. Every use repeats both checks because the fields stay
        /// null otherwise.
        /// </summary>
        private PictureBoxButton ÆButton;
        
        private PictureBoxButton ØButton;

        private PictureBoxButton ÅButton;

        // Spanish N

        private PictureBoxButton Spanish_NButton;

        /// <summary>
        /// The digit buttons, like every calculator-layout button, stay null until the first press
        /// of SwitchToLettersButton runs CalculatorButtonSettings.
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
        /// EqualsButton and most other symbol buttons are created only for ForPasswordEtc
        /// keyboards. PlussButton and LineButton are the exceptions and exist for every type.
        /// </summary>
        private PictureBoxButton EqualsButton;
        
        /// <summary>
        /// Appends "+" and is created for every keyboard type in the calculator layout.
        /// </summary>
        private PictureBoxButton PlussButton;
        
        private PictureBoxButton StarButton;

        private PictureBoxButton ExclamationMarkButton;

        private PictureBoxButton AtButton;
        
        private PictureBoxButton UnderscoreButton;

        /// <summary>
        /// Its handler types ":".
        /// </summary>
        private PictureBoxButton DeleteButton;

        /// <summary>
        /// Its handler types "/".
        /// </summary>
        private PictureBoxButton CrosssignButton;

        private PictureBoxButton CommaButton;

        /// <summary>
        /// Its handler types "-", and it is created for every keyboard type in the calculator
        /// layout.
        /// </summary>
        private PictureBoxButton LineButton;

        private PictureBoxButton DotButton;

        /// <summary>
        /// The space key of the letter layout, wired to SpacCButton_Pressed and created in every
        /// language branch.
        /// </summary>
        private PictureBoxButton SpaceButton;

        /// <summary>
        /// The space key of the calculator layout, wired to SpaceButton_Pressed. The two space
        /// handlers apply the same rules.
        /// </summary>
        private PictureBoxButton SpaceButtonCalculator;

        /// <summary>
        /// The backspace key of the letter layout, wired to BackSpacCButton_Pressed.
        /// </summary>
        private PictureBoxButton BackSpaceButton;

        /// <summary>
        /// The backspace key of the calculator layout, wired to BackSpaceButton_Pressed, which
        /// behaves like BackSpacCButton_Pressed.
        /// </summary>
        private PictureBoxButton BackSpaceButtonCaulculator;

        /// <summary>
        /// Shown on the letter layout. Its press runs SwitchToCalculatoDButton_Pressed, which
        /// builds and shows the digit and symbol layout.
        /// </summary>
        private PictureBoxButton SwitchToLettersButton;
        
        /// <summary>
        /// Set to false only in ConstructorMethod and set to true on each switch to the calculator
        /// layout. Once true, SetVisibleKeyBoardsButton hides the calculator buttons when it
        /// restores the letters.
        /// </summary>
        private bool bSwitchToLettersButtonHasBeenPressed;

        /// <summary>
        /// Shown on the calculator layout. Its press restores the letter layout through
        /// SetVisibleKeyBoardsButton.
        /// </summary>
        private PictureBoxButton SwitchToNumberBoardButton;

        // Form-referense

        private ZalriViaForm callingWindowsForm;
        /// <summary>
        /// Read once in ConstructorMethod. Which national letters exist is fixed for the life of
        /// the instance even if the selected language changes later.
        /// </summary>
        private AvailableLanguages selectedLanguage;
        #endregion

        /// <summary>
        /// Switching case relabels every letter button at once. The Text setter reads the same flag
        /// to lower the newest typed character.
        /// </summary>
        public bool LowerCase
        {
            get { return lowerCase; }
            set
            {
                lowerCase = value;
                SetAllTextButtonsUpperOrLower(lowerCase);
            }
        }

        /// <summary>
        /// Set to (2, 25) in ConstructorMethod. The text picture box is positioned relative to it,
        /// and it has no setter outside the class.
        /// </summary>
        public Point Location { get; private set; }

        /// <summary>
        /// Drawing surface over TextBitmap, created in GraphicsSettings. Because the Text setter
        /// draws through it, no Text assignment can happen before GraphicsSettings has created it.
        /// </summary>
        private Graphics TextGraphics;

        /// <summary>
        /// One-shot flag. It becomes true the first time the stored text is exactly one character
        /// long, which is when lower case gets switched on.
        /// </summary>
        private bool firstTimePressed = false;
        /// <summary>
        /// InFocus means the next key replaces the whole text and the box is drawn highlighted;
        /// NotInFocus means keys append. The field is public, but the box is redrawn only on the
        /// next Text assignment or click.
        /// </summary>
        public TextPanelMode textPanelModeEnum;
        /// <summary>
        /// Text colour for NotInFocus drawing, taken from the keyboard text box fore colour.
        /// </summary>
        private Brush TextBrush;
        /// <summary>
        /// Fills the whole bitmap before each draw in both modes, so no earlier text remains
        /// visible.
        /// </summary>
        private Color TextBackGroundColor;
        private PictureBox TextPictureBox; 
        private Font TextFont;
        /// <summary>
        /// ChosenTextBrush and ChosenBackGroundBrush draw the highlighted InFocus look: light text
        /// on a filled inner rectangle.
        /// </summary>
        private Brush ChosenTextBrush;
        /// <summary>
        /// The whole text box is redrawn into this bitmap on every change and then assigned to
        /// TextPictureBox.Image.
        /// </summary>
        private Bitmap TextBitmap;
        private Brush ChosenBackGroundBrush;

        /// <summary>
        /// The label shown when the keyboard opens. The Text setter compares against it to skip
        /// lower-casing and masking, and with skipFirst it strips the label out of the first real
        /// input.
        /// </summary>
        public string InitialLabelText { get; private set; } = string.Empty;
        /// <summary>
        /// The single entry point for every text change, including appends done with +=, which read
        /// the getter and then run this setter.
        /// </summary>
        public string Text
        {
            get { return sText; }
            set
            {
                // Drops the whole assignment, with no redraw. Example: label "Name", skipFirst on,
                // first key "+" in InFocus sets Text = "+", which differs from "Name", so the text
                // stays "Name" and the flag clears.
                if (skipFirst && value != InitialLabelText)
                {
                    skipFirst = false;
                    return;
                }

                // Kept so the lower-casing step below can tell a one-character deletion from an
                // addition.
                string previousText = sText;
                sText = value;
                // Continuing the example above, the next key "=" appends to "Name", giving
                // "Name=". Replace then removes "Name", leaving "=", and this runs only once. The
                // value must not be null, because its Length is read below.
                if (skipFirstSetup && sText != InitialLabelText)
                {
                    sText = sText.Replace(InitialLabelText, string.Empty);
                    skipFirstSetup = false;
                }
                // Lowers only the last character, and only when text was not just shortened by
                // one. Example: LowerCase on, "Ab" plus "C" gives "Abc". Backspace from "Abc" to
                // "Ab" leaves "b" untouched. An outside assignment "HELLO" becomes "HELLo".
                if (LowerCase && sText != InitialLabelText && sText.Length>0 && !(previousText.Length == sText.Length + 1 && previousText.StartsWith(sText, StringComparison.Ordinal)))
                {
                    // Length is above zero here, so Length - 1 is a valid index.
                    string upd = sText.Substring(sText.Length - 1, 1);
                    upd = upd.ToLower();
                    sText = sText.Substring(0, sText.Length - 1) + upd;
                }
                // Redraws on every assignment, even when the value is unchanged, so the mode set
                // just before by a key handler is shown at once.
                DrawTextLabel();
                // The first time the text is one character long, lower case is switched on and the
                // case button is shown unpressed. Example: on a regular keyboard the first key
                // gives "A", then "B" arrives as "b", making "Ab".
                if (!firstTimePressed && sText.Length == 1)
                {
                    firstTimePressed = true;
                    LowerCase = true;
                    // LowerCaseButton is set pressed for upper case in KeyBoardButtonSettings.
                    // Clearing it here and refreshing its label keeps the button in step with
                    // LowerCase.
                    LowerCaseButton.bButtonPressed = false;
                    LowerCaseButton.ChangeText(LowerCaseButton.TextString);
                }
            }
        }
        /// <summary>
        /// Starts empty rather than null, so previousText in the setter always has a Length.
        /// </summary>
        private string sText="";

        /// <summary>
        /// Renders the text into TextBitmap according to textPanelModeEnum and hands the bitmap to
        /// the picture box. It draws nothing for other enum values.
        /// </summary>
        private void DrawTextLabel()
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    // Clears to the box colour and then fills a rectangle inset 5 pixels on every
                    // side. For a 445 by 40 bitmap the fill is at (5, 5) with size 435 by 30,
                    // which gives a border of the box colour.
                    TextGraphics.Clear(TextBackGroundColor);
                    TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                    // Masks only real input. While the text still equals InitialLabelText, the
                    // label is drawn in clear even on hidden-password keyboards.
                    if (typeOfKeyBoard == TypeOfKeyBoard.PasswordWithCharactersHidden && sText != InitialLabelText)
                    {
                        string sDispTxt = "";
                        // One asterisk per character, so "abc" is drawn as "***". The mask length
                        // reveals the text length.
                        for (int i = 0; i < sText.Length; i++)
                        {
                            sDispTxt += "*";
                        }
                        TextGraphics.DrawString(sDispTxt, TextFont, ChosenTextBrush, 5, 5);
                    }
                    else
                    {
                        TextGraphics.DrawString(sText, TextFont, ChosenTextBrush, 5, 5);
                    }
                    // Reassigning Image after drawing makes the picture box show the updated
                    // bitmap.
                    TextPictureBox.Image = TextBitmap;
                    break;

                // Unhighlighted look: only the background colour and the text brush are used, with
                // no inner fill.
                case TextPanelMode.NotInFocus:
                    TextGraphics.Clear(TextBackGroundColor);
                    if (typeOfKeyBoard == TypeOfKeyBoard.PasswordWithCharactersHidden && sText != InitialLabelText)
                    {
                        string sDispTxt = "";
                        for (int i = 0; i < sText.Length; i++)
                        {
                            sDispTxt += "*";
                        }
                        TextGraphics.DrawString(sDispTxt, TextFont, TextBrush, 5, 5);
                    }
                    else
                    {
                        TextGraphics.DrawString(sText, TextFont, TextBrush, 5, 5);
                    }
                    TextPictureBox.Image = TextBitmap;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the text box and its drawing objects, and ends by showing InitialLabelText. It
        /// runs after KeyBoardButtonSettings because the Text assignment at its end may touch
        /// LowerCaseButton.
        /// </summary>
        private void GraphicsSettings()
        {
            // The width spans seven keys plus five gaps, and the height is the configured text box
            // height, both passed through screen scaling. Example: key width 60 and gap 5 give
            // 7*60 + 5*5 = 445 before scaling.
            Size size = SizeAndLocationClass.AdjustToScreenSize(new Size(7 * mainMenuForm.graphicParameters.KeyBoardButtonWidth + 5 * mainMenuForm.graphicParameters.KeyBoardButtonHorizontalDistanceBeetweenButtons, mainMenuForm.graphicParameters.KeyBoardTextBoxHeight), true);
            TextBitmap = new Bitmap(size.Width, size.Height);
            TextGraphics = Graphics.FromImage(TextBitmap);
            TextPictureBox = new PictureBox();
            // The picture box belongs to the caller's form's Controls. BringToFront keeps it above
            // controls already on that form.
            callingWindowsForm.Controls.Add(TextPictureBox);
            TextPictureBox.BringToFront();
            TextPictureBox.Size = TextBitmap.Size;
            // Offsets the box from Location by the configured side and top distances, then scales
            // the point.
            TextPictureBox.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(Location.X + mainMenuForm.graphicParameters.KeyBoardTextBoxDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.KeyBoardTextBoxDistanceFromTop),false);
            // A click on the text box toggles between replacing and appending; see
            // TextPictureBox_MouseUp.
            TextPictureBox.MouseUp += TextPictureBox_MouseUp;
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
            TextBrush = new SolidBrush(mainMenuForm.graphicParameters.KeyBoardTextBoxForeColor);
            TextBackGroundColor = mainMenuForm.graphicParameters.KeyBoardTextBoxBackColor;
            ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);
            // The first draw. It is never dropped by skipFirst because the value equals
            // InitialLabelText. If the label is one character long, it also triggers the
            // first-character switch to lower case.
            Text = InitialLabelText;
        }

        /// <summary>
        /// Flips between InFocus and NotInFocus and redraws at once. The text is unchanged; only
        /// the highlight and what the next key does change.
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

        /// <summary>
        /// Deletes the last character. On empty text it does nothing.
        /// </summary>
        private void RemoveSign()
        {
            if (Text.Length > 0)
            {
                string shortenedText = "";
                // Copies characters 0 to Length - 2, so "Abc" becomes "Ab" and a one-character
                // text becomes "".
                for (int i = 0; i < Text.Length - 1; i++)
                {
                    shortenedText += Text.Substring(i, 1);
                }
                // Goes through the setter. The deletion test there stops the new last character
                // from being lowered, and the box is redrawn.
                Text = shortenedText;
            }
        }

        /// <summary>
        /// Decides whether a key may append, and may clear the text first. Callers append right
        /// after a true result, so the text they read has already been cleared when a prompt was
        /// present.
        /// </summary>
        private bool OKToTypeMore()
        {
            // If the text is one of the two wizard prompts, the prompt is wiped so the first typed
            // key starts a fresh text instead of being added to the prompt.
            if (Text == mainMenuForm.allTextStrings.BucketWizard_TypeBucketName || Text == mainMenuForm.allTextStrings.MachineWizard_TypeMachineName)
            {
                Text = "";
                return true;
            }
            // The limit is checked before appending. With KeyBoardMaxNumberOfSigns at 10, a
            // 9-character text accepts one more key and a 10-character text accepts none.
            return Text.Length < mainMenuForm.graphicParameters.KeyBoardMaxNumberOfSigns;
        }

        /// <summary>
        /// Key handlers move InFocus to NotInFocus before setting the text. Only a click on the
        /// text box moves it back to InFocus.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum TextPanelMode
        {
            InFocus,
            NotInFocus
        }

        /// <summary>
        /// Builds a keyboard that keeps its first key press. skipFirst and skipFirstSetup stay
        /// false.
        /// </summary>
        public KeyBoard(ZalriViaForm FormIncoming, string sInitialLabelTextIncoming, MainMenuForm mainMenuFormIncoming, TypeOfKeyBoard typeOfKeyBoard)
        {
            ConstructorMethod(FormIncoming, sInitialLabelTextIncoming, mainMenuFormIncoming, typeOfKeyBoard);
        }

        /// <summary>
        /// With skipFirst true, the first key press that would change the text is ignored. The
        /// initial label is then removed from the text the next key produces.
        /// </summary>
        public KeyBoard(ZalriViaForm FormIncoming, string sInitialLabelTextIncoming, MainMenuForm mainMenuFormIncoming, TypeOfKeyBoard typeOfKeyBoard, bool skipFirst)
        {
            this.skipFirst = skipFirst;
            // skipFirstSetup is set only alongside skipFirst, so label stripping happens only for
            // keyboards built this way.
            if (this.skipFirst) {
                skipFirstSetup = true;
            }
            ConstructorMethod(FormIncoming, sInitialLabelTextIncoming, mainMenuFormIncoming, typeOfKeyBoard);
        }

        /// <summary>
        /// Shared setup for both constructors. The fields must be set before KeyBoardButtonSettings
        /// reads typeOfKeyBoard and selectedLanguage, and buttons must exist before
        /// GraphicsSettings assigns Text.
        /// </summary>
        private void ConstructorMethod(ZalriViaForm FormIncoming, string sInitialLabelTextIncoming, MainMenuForm mainMenuFormIncoming, TypeOfKeyBoard typeOfKeyBoard)
        {
            mainMenuForm = mainMenuFormIncoming;
            this.typeOfKeyBoard = typeOfKeyBoard;
            callingWindowsForm = FormIncoming;
            bSwitchToLettersButtonHasBeenPressed = false;
            // Starting InFocus makes the first key replace InitialLabelText rather than append to
            // it.
            textPanelModeEnum = TextPanelMode.InFocus;
            Location = new Point(2, 25);
            selectedLanguage = mainMenuForm.allTextStrings.SelectedLanguage;

            InitialLabelText = sInitialLabelTextIncoming;

            // Order matters. The buttons, including LowerCaseButton, must exist before
            // GraphicsSettings sets Text, because the setter can touch that button.
            KeyBoardButtonSettings();
            GraphicsSettings();
        }

        /// <summary>
        /// Regular allows national letters and starts in upper case. Password types pass through
        /// UsefulBoolMethods.ForPasswordEtc. Only PasswordWithCharactersHidden masks the drawn
        /// text.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum TypeOfKeyBoard
        {
            Regular,
            PasswordEtc,
            PasswordWithCharactersHidden
        }
        #region KeyBoardButtonSettings()
        /// <summary>
        /// Creates the letter layout: A to Z, the language's extra letters, space, backspace, the
        /// case key and the switch to the calculator layout. Each key is wired to its handler and
        /// raised in z-order.
        /// </summary>
        private void KeyBoardButtonSettings()
        {
            #region Buttons settings
            // Hides the calculator layout, which needs those buttons to exist. At construction the
            // flag has just been set false, so the block is skipped there.
            if (bSwitchToLettersButtonHasBeenPressed)
            {
                SwitchToNumberBoardButton.Visible = false;
                OneButton.Visible = false;
                TwoButton.Visible = false;
                ThreeButton.Visible = false;
                FourButton.Visible = false;
                FiveButton.Visible = false;
                SixButton.Visible = false;
                SevenButton.Visible = false;
                EightButton.Visible = false;
                NineButton.Visible = false;
                ZeroButton.Visible = false;
                SpaceButtonCalculator.Visible = false;
                LineButton.Visible = false;
                PlussButton.Visible = false;
                if (UsefulBoolMethods.ForPasswordEtc(typeOfKeyBoard))
                {
                    EqualsButton.Visible = false;
                    UnderscoreButton.Visible = false;
                    StarButton.Visible = false;
                    ExclamationMarkButton.Visible = false;
                    AtButton.Visible = false;
                    DeleteButton.Visible = false;
                    CrosssignButton.Visible = false;
                    CommaButton.Visible = false;
                    DotButton.Visible = false;
                }
            }

            // Each key comes from the shared factory, keyed by its button type, and is added to
            // callingWindowsForm.
            AButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.A);
            AButton.Pressed += AButton_Pressed;
            // Raises the key above controls already on the caller's form so it is not covered.
            AButton.BringToFront();

            BButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.B);
            BButton.Pressed += BButton_Pressed;
            BButton.BringToFront();

            CButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.C);
            CButton.Pressed += CButton_Pressed;
            CButton.BringToFront();

            DButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.D);
            DButton.Pressed += DButton_Pressed;
            DButton.BringToFront();

            EButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.E);
            EButton.Pressed += EButton_Pressed;
            EButton.BringToFront();

            FButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.F);
            FButton.Pressed += FButton_Pressed;
            FButton.BringToFront();

            GButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.G);
            GButton.Pressed += GButton_Pressed;
            GButton.BringToFront();

            HButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.H);
            HButton.Pressed += HButton_Pressed;
            HButton.BringToFront();

            // Despite its name, this button opens the digit and symbol layout through
            // SwitchToCalculatoDButton_Pressed.
            SwitchToLettersButton = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.SwitchToLetters);
            SwitchToLettersButton.Pressed += SwitchToCalculatoDButton_Pressed;
            SwitchToLettersButton.BringToFront();

            IButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.I);
            IButton.Pressed += IButton_Pressed;
            IButton.BringToFront();

            JButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.J);
            JButton.Pressed += JButton_Pressed;
            JButton.BringToFront();

            KButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.K);
            KButton.Pressed += KButton_Pressed;
            KButton.BringToFront();

            LButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.L);
            LButton.Pressed += LButton_Pressed;
            LButton.BringToFront();

            MButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.M);
            MButton.Pressed += MButton_Pressed;
            MButton.BringToFront();

            NButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.N);
            NButton.Pressed += NButton_Pressed;
            NButton.BringToFront();

            OButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.O);
            OButton.Pressed += OButton_Pressed;
            OButton.BringToFront();

            PButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.P);
            PButton.Pressed += PButton_Pressed;
            PButton.BringToFront();

            QButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.Q);
            QButton.Pressed += QButton_Pressed;
            QButton.BringToFront();

            RButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.R);
            RButton.Pressed += RButton_Pressed;
            RButton.BringToFront();

            SButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.S);
            SButton.Pressed += SButton_Pressed;
            SButton.BringToFront();

            TButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.T);
            TButton.Pressed += TButton_Pressed;
            TButton.BringToFront();

            UButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.U);
            UButton.Pressed += UButton_Pressed;
            UButton.BringToFront();

            VButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.V);
            VButton.Pressed += VButton_Pressed;
            VButton.BringToFront();

            WButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.W);
            WButton.Pressed += WButton_Pressed;
            WButton.BringToFront();

            XButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.X);
            XButton.Pressed += XButton_Pressed;
            XButton.BringToFront();

            YButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.Y);
            YButton.Pressed += YButton_Pressed;
            YButton.BringToFront();

            ZButton   = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.Z);
            ZButton.Pressed += ZButton_Pressed;
            ZButton.BringToFront();

            // Three language branches. All of them create a space key; ÆØÅ languages add Æ, Ø and
            // Å, and Espanol adds Ñ.
            if (UsefulBoolMethods.LanguageContainsÆØÅ(selectedLanguage))
            {
                SpaceButton = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.Space);
                SpaceButton.Pressed += SpacCButton_Pressed;
                SpaceButton.BringToFront();

                // Password keyboards get no national letters, so those fields stay null and every
                // later use checks the same condition.
                if (!UsefulBoolMethods.ForPasswordEtc(typeOfKeyBoard))
                {
                    ÆButton = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.Æ);
                    ÆButton.Pressed += ÆButton_Pressed;
                    ÆButton.BringToFront();

                    ØButton = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.Ø);
                    ØButton.Pressed += ØButton_Pressed;
                    ØButton.BringToFront();

                    ÅButton = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.Å);
                    ÅButton.Pressed += ÅButton_Pressed;
                    ÅButton.BringToFront();
                }
            }
            else if (selectedLanguage == AvailableLanguages.Espanol)
            {
                // Espanol keyboards get a space key plus, when not ForPasswordEtc, a Ñ key.
                SpaceButton = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.Space);
                SpaceButton.Pressed += SpacCButton_Pressed;
                SpaceButton.BringToFront();
                if (!UsefulBoolMethods.ForPasswordEtc(typeOfKeyBoard))
                {
                    Spanish_NButton = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.SpanishN);
                    Spanish_NButton.Pressed += Spanish_NButton_Pressed;
                    Spanish_NButton.BringToFront();
                }
            }
            else
            {
                // Other languages get only the space key beyond A to Z.
                SpaceButton = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.Space);
                SpaceButton.Pressed += SpacCButton_Pressed;
                SpaceButton.BringToFront();
            }

            // The letter-layout backspace; it either clears InFocus text or removes one character.
            BackSpaceButton = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.BackSpace);
            BackSpaceButton.Pressed += BackSpacCButton_Pressed;
            BackSpaceButton.BringToFront();

            // The case key comes from a different factory overload that takes whether the language
            // uses Æ, Ø and Å.
            LowerCaseButton = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, UsefulBoolMethods.LanguageContainsÆØÅ(selectedLanguage));
            // Password keyboards start in lower case: labels are lowered now and every typed
            // character is lowered by the Text setter.
            if (UsefulBoolMethods.ForPasswordEtc(typeOfKeyBoard))
            {
                LowerCase = true;
            }
            else
            {
                // Other keyboards start in upper case with the case key shown pressed. The setter
                // lowers case after the first character.
                LowerCaseButton.bButtonPressed = true;
                LowerCaseButton.ChangeText(LowerCaseButton.TextString);
            }
            // Subscribed after the initial case is set, so setting LowerCase above does not go
            // through the handler.
            LowerCaseButton.Pressed += LowerCaseButton_Pressed;
            LowerCaseButton.BringToFront();
            #endregion
        }

        /// <summary>
        /// Flips LowerCase, which relabels every letter key. Its state is read on the next typed
        /// character.
        /// </summary>
        private void LowerCaseButton_Pressed(object sender, EventArgs e)
        {
            if (LowerCase)
            {
                LowerCase = false;
            }
            else
            {
                LowerCase = true;
            }
        }
        #endregion

        #region CalculatorButtonSettings()
        /// <summary>
        /// Switches to the digit and symbol layout. It hides every letter-layout key, then creates
        /// and wires the digit, space, backspace and symbol buttons. Password keyboards get
        /// additional symbols.
        /// </summary>
        private void CalculatorButtonSettings()
        {
            // Hides the switch key so only SwitchToNumberBoardButton offers the way back.
            SwitchToLettersButton.Visible=false;

            LButton.Visible = false;
            YButton.Visible = false;
            CButton.Visible = false;
            NButton.Visible = false;
            CButton.Visible = false;
            OButton.Visible = false;
            QButton.Visible = false;
            RButton.Visible = false;
            IButton.Visible = false;
            SButton.Visible = false;
            TButton.Visible = false;
            UButton.Visible = false;
            MButton.Visible = false;
            ZButton.Visible = false;
            JButton.Visible = false;
            KButton.Visible = false;
            AButton.Visible = false;
            DButton.Visible = false;
            MButton.Visible = false;
            EButton.Visible = false;
            GButton.Visible = false;
            VButton.Visible = false;
            BButton.Visible = false;
            WButton.Visible = false;
            FButton.Visible = false;
            VButton.Visible = false;
            HButton.Visible = false;
            PButton.Visible = false;
            XButton.Visible = false;
            SpaceButton.Visible = false;
            BackSpaceButton.Visible = false;
            LowerCaseButton.Visible = false;

            // The national letters exist only when not ForPasswordEtc, so they are hidden under
            // the same condition they were created with.
            if (UsefulBoolMethods.LanguageContainsÆØÅ(selectedLanguage))
            {
                if (!UsefulBoolMethods.ForPasswordEtc(typeOfKeyBoard))
                {
                    ÆButton.Visible = false;
                    ØButton.Visible = false;
                    ÅButton.Visible = false;
                }
                LowerCaseButton.Visible = false;
            }
            // Ñ exists only for Espanol keyboards that are not ForPasswordEtc, matching the
            // creation branch.
            if (selectedLanguage == AvailableLanguages.Espanol && !UsefulBoolMethods.ForPasswordEtc(typeOfKeyBoard))
            {
                Spanish_NButton.Visible = false;
            }

            // The way back to letters; its press runs SetVisibleKeyBoardsButton.
            SwitchToNumberBoardButton = mainMenuForm.gmc.buttonMet.KeyboardButton(callingWindowsForm, ButtonSettingsMethods.KeyBoardButtonType.SwitchToKeyBoard);
            SwitchToNumberBoardButton.Pressed += SwitchToNumberBoardButton_Pressed;
            SwitchToNumberBoardButton.BringToFront();

            // Digit keys come from the calculator factory. They type the Digit_ strings from
            // allTextStrings rather than literal characters.
            OneButton  = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.KeyBoardOne);
            OneButton.Pressed += OneButton_Pressed;
            OneButton.BringToFront();

            TwoButton   = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.KeyBoardTwo);
            TwoButton.Pressed += TwoButton_Pressed;
            TwoButton.BringToFront();

            ThreeButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.KeyBoardThree);
            ThreeButton.Pressed += ThreeButton_Pressed;
            ThreeButton.BringToFront();

            FourButton  = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.KeyBoardFour);
            FourButton.Pressed += FourButton_Pressed;
            FourButton.BringToFront();

            FiveButton  = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.KeyBoardFive);
            FiveButton.Pressed += FiveButton_Pressed;
            FiveButton.BringToFront();

            SixButton   = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.KeyBoardSix);
            SixButton.Pressed += SixButton_Pressed;
            SixButton.BringToFront();

            SevenButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.KeyBoardSeven);
            SevenButton.Pressed += SevenButton_Pressed;
            SevenButton.BringToFront();

            EightButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.KeyBoardEight);
            EightButton.Pressed += EightButton_Pressed;
            EightButton.BringToFront();

            NineButton  = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.KeyBoardNine);
            NineButton.Pressed += NineButton_Pressed;
            NineButton.BringToFront();

            ZeroButton  = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.KeyBoardZero);
            ZeroButton.Pressed += ZeroButton_Pressed;
            ZeroButton.BringToFront();

            // This space and the backspace below are wired to the non-"SpacC" handlers, which
            // follow the same rules as the letter-layout pair.
            SpaceButtonCalculator = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.KeyBoardSpace);
            SpaceButtonCalculator.Pressed += SpaceButton_Pressed;

            BackSpaceButtonCaulculator = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.KeyBoardBackSpace);
            BackSpaceButtonCaulculator.Pressed += BackSpaceButton_Pressed;

            // Plus and minus keys are created for every keyboard type.
            PlussButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.PlussButtonPassword);
            PlussButton.Pressed += PlussButton_Pressed;

            LineButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.LineButtonPassword);
            LineButton.Pressed += LineButton_Pressed;

            // Password keyboards also get dot, equals, slash, star, exclamation mark, at,
            // underscore, colon and comma keys.
            if (UsefulBoolMethods.ForPasswordEtc(typeOfKeyBoard))
            {
                DotButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.DotButtonPassword);
                DotButton.Pressed += DotButton_Pressed;

                EqualsButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.EqualsButtonPassword);
                EqualsButton.Pressed += EqualsButton_Pressed;

                CrosssignButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.CrosssignButtonPassword);
                CrosssignButton.Pressed += CrosssignButton_Pressed;

                StarButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.StarButtonPassword);
                StarButton.Pressed += StarButton_Pressed;

                ExclamationMarkButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.ExclamationMarkButtonPassword);
                ExclamationMarkButton.Pressed += ExclamationMarkButton_Pressed;

                AtButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.AtButton);
                AtButton.Pressed += AtButton_Pressed;

                UnderscoreButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.UnderscorePassword);
                UnderscoreButton.Pressed += UnderscoreButton_Pressed;

                DeleteButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.DeleteButtonPassword);
                DeleteButton.Pressed += DeleteButton_Pressed;

                CommaButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, false, ButtonSettingsMethods.CalculatorButtonType.CommaButtonPassword);
                CommaButton.Pressed += CommaButton_Pressed;
            }
        }
        #endregion

        #region BackSpaceButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// In InFocus the whole text is cleared and appending starts. Otherwise one character is
        /// removed through RemoveSign.
        /// </summary>
        private void BackSpaceButton_Pressed(object sender, EventArgs e)
        {
            // Changing the mode before assigning makes the redraw in the setter use the
            // unhighlighted look.
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = "";
            }
            else
            {
                RemoveSign();
            }
        }
        #endregion

        #region SpaceButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// In InFocus it clears the text, like backspace. Otherwise it appends one space under the
        /// rules below.
        /// </summary>
        private void SpaceButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = "";
            }
            else
            {
                // A space is refused on empty text and right after "_". Example: "AB" becomes "AB
                // ", while "" and "AB_" are unchanged. OKToTypeMore runs last, so a wizard prompt
                // is cleared only when the first two tests pass.
                if (Text.Length > 0 && Text.Substring(Text.Length-1, 1) != "_" && OKToTypeMore())
                {
                    Text += " ";
                }
            }
        }
        #endregion

        #region AButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// The pattern shared by every character key. In InFocus the text is replaced by the key
        /// without a limit check; otherwise the key is appended only if OKToTypeMore allows.
        /// </summary>
        private void AButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                // The mode changes first so the redraw triggered by the assignment shows the
                // appending look, and the next key appends.
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_A;
            }
            else
            {
                // May wipe a wizard prompt before returning true, so the append below then starts
                // from an empty text.
                if (OKToTypeMore())
                {
                    // The += reads Text and writes it back through the setter, where the last
                    // character may be lowered and the first-character case switch may fire.
                    Text += mainMenuForm.allTextStrings.Letter_A;
                }
            }
        }
        #endregion

        #region BButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Same replace-or-append rule, using Letter_B. When LowerCase is on, the setter lowers the
        /// appended string's last character.
        /// </summary>
        private void BButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_B;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_B;
                }
            }
        }
        #endregion

        #region CButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_C. In InFocus this replacement is ignored when a skipFirst keyboard has not
        /// yet dropped its first change.
        /// </summary>
        private void CButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_C;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_C;
                }
            }
        }
        #endregion

        #region DButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_D. The letter string comes from allTextStrings, so what is typed follows
        /// the loaded text set, not the button label.
        /// </summary>
        private void DButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_D;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_D;
                }
            }
        }
        #endregion

        #region EButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_E. On hidden-password keyboards each appended key adds one more asterisk to
        /// the drawn text.
        /// </summary>
        private void EButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_E;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_E;
                }
            }
        }
        #endregion

        #region FButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_F. At the KeyBoardMaxNumberOfSigns limit the NotInFocus press does nothing
        /// and the box is not redrawn.
        /// </summary>
        private void FButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_F;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_F;
                }
            }
        }
        #endregion

        #region GButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_G. After an InFocus replacement the mode stays NotInFocus until the text
        /// box is clicked.
        /// </summary>
        private void GButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_G;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_G;
                }
            }
        }
        #endregion

        #region HButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_H. A press while the text is a wizard prompt replaces the prompt instead of
        /// extending it.
        /// </summary>
        private void HButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_H;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_H;
                }
            }
        }
        #endregion

        #region SwitchToCalculatoDButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// The flag is set before building the layout, so a later SetVisibleKeyBoardsButton hides
        /// the calculator keys when returning to letters.
        /// </summary>
        private void SwitchToCalculatoDButton_Pressed(object sender, EventArgs e)
        {
            bSwitchToLettersButtonHasBeenPressed = true;
            CalculatorButtonSettings();
        }
        #endregion
        
        #region IButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_I. If this is the first character typed, the setter then switches the whole
        /// keyboard to lower case.
        /// </summary>
        private void IButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_I;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_I;
                }
            }
        }
        #endregion

        #region JButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_J. The InFocus path replaces whatever was there, including
        /// InitialLabelText.
        /// </summary>
        private void JButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_J;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_J;
                }
            }
        }
        #endregion

        #region KButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_K. Appending reads the current Text, so any text stripped or lowered
        /// earlier is kept as stored.
        /// </summary>
        private void KButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_K;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_K;
                }
            }
        }
        #endregion

        #region LButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_L. The limit check uses the length before appending.
        /// </summary>
        private void LButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_L;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_L;
                }
            }
        }
        #endregion

        #region NButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_N. This key exists on every language; Espanol's Ñ has its own button.
        /// </summary>
        private void NButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_N;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_N;
                }
            }
        }
        #endregion

        #region OButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_O. In InFocus the press both switches to appending and replaces the text in
        /// one step.
        /// </summary>
        private void OButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_O;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_O;
                }
            }
        }
        #endregion

        #region PButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_P. With LowerCase off, the appended letter is stored exactly as Letter_P
        /// holds it.
        /// </summary>
        private void PButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_P;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_P;
                }
            }
        }
        #endregion

        #region QButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_Q. Reachable only while the letter layout is shown, since the calculator
        /// layout hides this key.
        /// </summary>
        private void QButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_Q;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_Q;
                }
            }
        }
        #endregion

        #region RButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_R. On password keyboards LowerCase is on from the start, so the stored
        /// character is lowered.
        /// </summary>
        private void RButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_R;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_R;
                }
            }
        }
        #endregion

        #region SButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_S. The press redraws the box through the Text setter; there is no separate
        /// refresh.
        /// </summary>
        private void SButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_S;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_S;
                }
            }
        }
        #endregion

        #region TButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_T. OKToTypeMore is called only in NotInFocus, so the InFocus path never
        /// clears a prompt first.
        /// </summary>
        private void TButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_T;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_T;
                }
            }
        }
        #endregion

        #region UButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_U. On a skipFirst keyboard, the first append after the dropped press also
        /// has the initial label removed.
        /// </summary>
        private void UButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_U;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_U;
                }
            }
        }
        #endregion
        #region VButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_V, following the same replace-or-append rule as the other letter keys.
        /// </summary>
        private void VButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_V;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_V;
                }
            }
        }
        #endregion
        #region WButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_W. The text after this press is what callers later read through Text.
        /// </summary>
        private void WButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_W;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_W;
                }
            }
        }
        #endregion

        #region XButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_X. Masked drawing uses the stored text length, so this adds exactly one
        /// asterisk when the letter string is one character.
        /// </summary>
        private void XButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_X;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_X;
                }
            }
        }
        #endregion

        #region YButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_Y. The case of earlier characters is never changed again by later presses.
        /// </summary>
        private void YButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_Y;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_Y;
                }
            }
        }
        #endregion

        #region ZButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_Z. In InFocus the mode changes even if skipFirst then drops the
        /// replacement.
        /// </summary>
        private void ZButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_Z;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_Z;
                }
            }
        }
        #endregion

        #region MButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_M, wired in KeyBoardButtonSettings like the other letters.
        /// </summary>
        private void MButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_M;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_M;
                }
            }
        }
        #endregion

        #region SpacCButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Handler of the letter-layout space key, with the same clearing and append rules as
        /// SpaceButton_Pressed.
        /// </summary>
        private void SpacCButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = "";
            }
            else
            {
                // The empty-text test comes first, which also makes the Substring index valid.
                if (Text.Length > 0 && Text.Substring(Text.Length - 1, 1) != "_" && OKToTypeMore())
                {
                    Text += " ";
                }
            }
        }
        #endregion

        #region BackSpacCButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Handler of the letter-layout backspace; it clears InFocus text or removes one character.
        /// </summary>
        private void BackSpacCButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = "";
            }
            else
            {
                RemoveSign();
            }
        }
        #endregion

        #region ÆButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Exists only for ÆØÅ languages on keyboards that are not ForPasswordEtc, and types
        /// Letter_Æ.
        /// </summary>
        private void ÆButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_Æ;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_Æ;
                }
            }
        }
        #endregion

        #region Spanish_NButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types the literal "Ñ" rather than a string from allTextStrings. With LowerCase on, the
        /// setter stores it lowered.
        /// </summary>
        private void Spanish_NButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = "Ñ";
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += "Ñ";
                }
            }
        }
        #endregion

        #region ØButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_Ø, with the same creation conditions as ÆButton.
        /// </summary>
        private void ØButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_Ø;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_Ø;
                }
            }
        }
        #endregion

        #region ÅButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Letter_Å, with the same creation conditions as ÆButton.
        /// </summary>
        private void ÅButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Letter_Å;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Letter_Å;
                }
            }
        }
        #endregion

        #region SetVisibleKeyBoardsButton()
        /// <summary>
        /// Restores the letter layout and, after any switch, hides every calculator key. National
        /// letters are shown only under the same conditions they were created with.
        /// </summary>
        private void SetVisibleKeyBoardsButton()
        {
            SwitchToLettersButton.Visible = true;

            LButton.Visible = true;
            YButton.Visible = true;
            CButton.Visible = true;
            NButton.Visible = true;
            CButton.Visible = true;
            OButton.Visible = true;
            QButton.Visible = true;
            RButton.Visible = true;
            IButton.Visible = true;
            SButton.Visible = true;
            TButton.Visible = true;
            UButton.Visible = true;
            MButton.Visible = true;
            ZButton.Visible = true;
            JButton.Visible = true;
            KButton.Visible = true;
            AButton.Visible = true;
            DButton.Visible = true;
            MButton.Visible = true;
            EButton.Visible = true;
            GButton.Visible = true;
            VButton.Visible = true;
            BButton.Visible = true;
            WButton.Visible = true;
            FButton.Visible = true;
            VButton.Visible = true;
            HButton.Visible = true;
            PButton.Visible = true;
            XButton.Visible = true;
            SpaceButton.Visible = true;
            BackSpaceButton.Visible = true;
            LowerCaseButton.Visible = true;

            // Showing the case key again in these branches has no extra effect, since it was set
            // visible above for every language.
            if (UsefulBoolMethods.LanguageContainsÆØÅ(selectedLanguage))
            {
                if (!UsefulBoolMethods.ForPasswordEtc(typeOfKeyBoard))
                {
                    ÆButton.Visible = true;
                    ØButton.Visible = true;
                    ÅButton.Visible = true;
                }

                LowerCaseButton.Visible = true;
            }
            else if (selectedLanguage == AvailableLanguages.Espanol)
            {
                if (!UsefulBoolMethods.ForPasswordEtc(typeOfKeyBoard))
                {
                    Spanish_NButton.Visible = true;
                }

                LowerCaseButton.Visible = true;
            }
            // True whenever this runs from SwitchToNumberBoardButton, because that button exists
            // only after the flag was set.
            if (bSwitchToLettersButtonHasBeenPressed)
            {
                SwitchToNumberBoardButton.Visible = false;
                OneButton.Visible = false;
                TwoButton.Visible = false;
                ThreeButton.Visible = false;
                FourButton.Visible = false;
                FiveButton.Visible = false;
                SixButton.Visible = false;
                SevenButton.Visible = false;
                EightButton.Visible = false;
                NineButton.Visible = false;
                ZeroButton.Visible = false;
                LineButton.Visible = false;
                PlussButton.Visible = false;
                // The extra symbol keys exist only on password keyboards, so they are hidden only
                // there.
                if (UsefulBoolMethods.ForPasswordEtc(typeOfKeyBoard))
                {
                    EqualsButton.Visible = false;
                    ExclamationMarkButton.Visible = false;
                    AtButton.Visible = false;
                    StarButton.Visible = false;
                    DeleteButton.Visible = false;
                    CrosssignButton.Visible = false;
                    CommaButton.Visible = false;
                    DotButton.Visible = false;
                    UnderscoreButton.Visible = false;
                }
                SpaceButtonCalculator.Visible=false;
                BackSpaceButtonCaulculator.Visible=false;
            }
        }
        #endregion

        #region SetAllTextButtonsUpperOrLower(bool lowerCase)
        /// <summary>
        /// Relabels the letter keys to the requested case using each button's current TextString.
        /// It touches the national letters only when they were created.
        /// </summary>
        private void SetAllTextButtonsUpperOrLower(bool lowerCase)
        {
            if (lowerCase)
            {
                // ChangeText receives a cased copy of the existing label, so the label text itself
                // comes from the factory and only its case changes here.
                LButton.ChangeText(LButton.TextString.ToLower());
                YButton.ChangeText(YButton.TextString.ToLower());
                CButton.ChangeText(CButton.TextString.ToLower());
                NButton.ChangeText(NButton.TextString.ToLower());
                OButton.ChangeText(OButton.TextString.ToLower());
                QButton.ChangeText(QButton.TextString.ToLower());
                RButton.ChangeText(RButton.TextString.ToLower());
                IButton.ChangeText(IButton.TextString.ToLower());
                SButton.ChangeText(SButton.TextString.ToLower());
                TButton.ChangeText(TButton.TextString.ToLower());
                UButton.ChangeText(UButton.TextString.ToLower());
                MButton.ChangeText(MButton.TextString.ToLower());
                ZButton.ChangeText(ZButton.TextString.ToLower());
                JButton.ChangeText(JButton.TextString.ToLower());
                KButton.ChangeText(KButton.TextString.ToLower());
                AButton.ChangeText(AButton.TextString.ToLower());
                DButton.ChangeText(DButton.TextString.ToLower());
                MButton.ChangeText(MButton.TextString.ToLower());
                EButton.ChangeText(EButton.TextString.ToLower());
                GButton.ChangeText(GButton.TextString.ToLower());
                VButton.ChangeText(VButton.TextString.ToLower());
                BButton.ChangeText(BButton.TextString.ToLower());
                WButton.ChangeText(WButton.TextString.ToLower());
                FButton.ChangeText(FButton.TextString.ToLower());
                HButton.ChangeText(HButton.TextString.ToLower());
                PButton.ChangeText(PButton.TextString.ToLower());
                XButton.ChangeText(XButton.TextString.ToLower());
                // Mirrors the creation conditions in KeyBoardButtonSettings so no null
                // national-letter field is touched.
                if (UsefulBoolMethods.LanguageContainsÆØÅ(selectedLanguage))
                {

                    if (!UsefulBoolMethods.ForPasswordEtc(typeOfKeyBoard))
                    {
                        ÆButton.ChangeText(ÆButton.TextString.ToLower());
                        ØButton.ChangeText(ØButton.TextString.ToLower());
                        ÅButton.ChangeText(ÅButton.TextString.ToLower());
                    }
                }
                else if (selectedLanguage == AvailableLanguages.Espanol)
                {
                    if (!UsefulBoolMethods.ForPasswordEtc(typeOfKeyBoard))
                    {
                        Spanish_NButton.ChangeText(Spanish_NButton.TextString.ToLower());
                    }
                }
            }
            else
            {
                LButton.ChangeText(LButton.TextString.ToUpper());
                YButton.ChangeText(YButton.TextString.ToUpper());
                CButton.ChangeText(CButton.TextString.ToUpper());
                NButton.ChangeText(NButton.TextString.ToUpper());
                OButton.ChangeText(OButton.TextString.ToUpper());
                QButton.ChangeText(QButton.TextString.ToUpper());
                RButton.ChangeText(RButton.TextString.ToUpper());
                IButton.ChangeText(IButton.TextString.ToUpper());
                SButton.ChangeText(SButton.TextString.ToUpper());
                TButton.ChangeText(TButton.TextString.ToUpper());
                UButton.ChangeText(UButton.TextString.ToUpper());
                MButton.ChangeText(MButton.TextString.ToUpper());
                ZButton.ChangeText(ZButton.TextString.ToUpper());
                JButton.ChangeText(JButton.TextString.ToUpper());
                KButton.ChangeText(KButton.TextString.ToUpper());
                AButton.ChangeText(AButton.TextString.ToUpper());
                DButton.ChangeText(DButton.TextString.ToUpper());
                MButton.ChangeText(MButton.TextString.ToUpper());
                EButton.ChangeText(EButton.TextString.ToUpper());
                GButton.ChangeText(GButton.TextString.ToUpper());
                VButton.ChangeText(VButton.TextString.ToUpper());
                BButton.ChangeText(BButton.TextString.ToUpper());
                WButton.ChangeText(WButton.TextString.ToUpper());
                FButton.ChangeText(FButton.TextString.ToUpper());
                HButton.ChangeText(HButton.TextString.ToUpper());
                PButton.ChangeText(PButton.TextString.ToUpper());
                XButton.ChangeText(XButton.TextString.ToUpper());
                if (UsefulBoolMethods.LanguageContainsÆØÅ(selectedLanguage))
                {
                    if (!UsefulBoolMethods.ForPasswordEtc(typeOfKeyBoard))
                    {
                        ÆButton.ChangeText(ÆButton.TextString.ToUpper());
                        ØButton.ChangeText(ØButton.TextString.ToUpper());
                        ÅButton.ChangeText(ÅButton.TextString.ToUpper());
                    }
                }
                else if (selectedLanguage == AvailableLanguages.Espanol)
                {
                    if (!UsefulBoolMethods.ForPasswordEtc(typeOfKeyBoard))
                    {
                        Spanish_NButton.ChangeText(Spanish_NButton.TextString.ToUpper());
                    }
                }
            }
        }
        #endregion

        #region SwitchToNumberBoardButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Returns to letters; the calculator buttons are hidden, not disposed, until Dispose.
        /// </summary>
        private void SwitchToNumberBoardButton_Pressed(object sender, EventArgs e)
        {
            SetVisibleKeyBoardsButton();
        }
        #endregion

        #region ZeroButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Digit_Zero with the same replace-or-append rule as the letters. The setter's
        /// lower-casing leaves digits unchanged.
        /// </summary>
        private void ZeroButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Digit_Zero;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Digit_Zero;
                }
            }
        }
        #endregion

        #region NineButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Digit_Nine. The limit applies to digits exactly as to letters.
        /// </summary>
        private void NineButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Digit_Nine;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Digit_Nine;
                }
            }
        }
        #endregion

        #region EightButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Digit_Eight, reachable only on the calculator layout.
        /// </summary>
        private void EightButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Digit_Eight;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Digit_Eight;
                }
            }
        }
        #endregion

        #region SevenButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Digit_Seven. In InFocus it replaces the whole text, so a digit can start a fresh
        /// entry.
        /// </summary>
        private void SevenButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Digit_Seven;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Digit_Seven;
                }
            }
        }
        #endregion

        #region SixButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Digit_Six. If this is the first character, lower case is switched on for later
        /// letters.
        /// </summary>
        private void SixButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Digit_Six;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Digit_Six;
                }
            }
        }
        #endregion

        #region EqualsButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types a literal "=". The button exists only on password keyboards.
        /// </summary>
        private void EqualsButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = "=";
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += "=";
                }
            }
        }
        #endregion

        #region PlussButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types a literal "+" on every keyboard type.
        /// </summary>
        private void PlussButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = "+";
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += "+";
                }
            }
        }
        #endregion

        #region StarButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types a literal "*". On hidden-password keyboards a real "*" looks the same as the mask.
        /// </summary>
        private void StarButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = "*";
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += "*";
                }
            }
        }
        #endregion

        #region ExclamationMarkButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types a literal "!", available only on password keyboards.
        /// </summary>
        private void ExclamationMarkButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = "!";
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += "!";
                }
            }
        }
        #endregion

        #region AtButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types a literal "@", available only on password keyboards.
        /// </summary>
        private void AtButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = "@";
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += "@";
                }
            }
        }
        #endregion

        #region UnderscoreButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types a literal "_". After it, the space keys refuse to add a space.
        /// </summary>
        private void UnderscoreButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = "_";
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += "_";
                }
            }
        }
        #endregion

        #region DeleteButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types a literal ":" rather than deleting anything.
        /// </summary>
        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = ":";
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += ":";
                }
            }
        }
        #endregion

        #region CrosssignButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types a literal "/".
        /// </summary>
        private void CrosssignButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = "/";
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += "/";
                }
            }
        }
        #endregion

        #region CommaButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types a literal ",".
        /// </summary>
        private void CommaButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = ",";
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += ",";
                }
            }
        }
        #endregion

        #region LineButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types a literal "-" on every keyboard type.
        /// </summary>
        private void LineButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = "-";
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += "-";
                }
            }
        }
        #endregion

        #region DotButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types a literal ".", available only on password keyboards.
        /// </summary>
        private void DotButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = ".";
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += ".";
                }
            }
        }
        #endregion

        #region FiveButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Digit_Five.
        /// </summary>
        private void FiveButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Digit_Five;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Digit_Five;
                }
            }
        }
        #endregion

        #region FourButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Digit_Four.
        /// </summary>
        private void FourButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Digit_Four;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Digit_Four;
                }
            }
        }
        #endregion

        #region ThreeButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Digit_Three.
        /// </summary>
        private void ThreeButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Digit_Three;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Digit_Three;
                }
            }
        }
        #endregion

        #region TwoButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Digit_Two.
        /// </summary>
        private void TwoButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Digit_Two;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Digit_Two;
                }
            }
        }
        #endregion

        #region OneButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Types Digit_One, the first key created by CalculatorButtonSettings.
        /// </summary>
        private void OneButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                Text = mainMenuForm.allTextStrings.Digit_One;
            }
            else
            {
                if (OKToTypeMore())
                {
                    Text += mainMenuForm.allTextStrings.Digit_One;
                }
            }
        }
        #endregion

        /// <summary>
        /// Releases the buttons, the drawing objects and the event subscriptions. Text must not be
        /// assigned afterwards, because the setter draws with TextGraphics.
        /// </summary>
        public void Dispose()
        {
            #region UseFulDisposeMethods.Dispose
            // Null checks are needed because national letters, Ñ and the calculator keys exist
            // only for some languages, keyboard types, or after a switch.
            if (AButton != null)
            {
                AButton.Dispose();
            }
            if (BButton != null)
            {
                BButton.Dispose();
            }
            if (CButton != null)
            {
                CButton.Dispose();
            }
            if (DButton != null)
            {
                DButton.Dispose();
            }
            if (EButton != null)
            {
                EButton.Dispose();
            }
            if (FButton != null)
            {
                FButton.Dispose();
            }
            if (GButton != null)
            {
                GButton.Dispose();
            }
            if (HButton != null)
            {
                HButton.Dispose();
            }
            if (IButton != null)
            {
                IButton.Dispose();
            }
            if (JButton != null)
            {
                JButton.Dispose();
            }
            if (KButton != null)
            {
                KButton.Dispose();
            }
            if (LButton != null)
            {
                LButton.Dispose();
            }
            if (MButton != null)
            {
                MButton.Dispose();
            }
            if (NButton != null)
            {
                NButton.Dispose();
            }
            if (OButton != null)
            {
                OButton.Dispose();
            }
            if (PButton != null)
            {
                PButton.Dispose();
            }
            if (QButton != null)
            {
                QButton.Dispose();
            }
            if (RButton != null)
            {
                RButton.Dispose();
            }
            if (SButton != null)
            {
                SButton.Dispose();
            }
            if (TButton != null)
            {
                TButton.Dispose();
            }
            if (UButton != null)
            {
                UButton.Dispose();
            }
            if (VButton != null)
            {
                VButton.Dispose();
            }
            if (WButton != null)
            {
                WButton.Dispose();
            }
            if (XButton != null)
            {
                XButton.Dispose();
            }
            if (YButton != null)
            {
                YButton.Dispose();
            }
            if (ZButton != null)
            {
                ZButton.Dispose();
            }
            if (ÆButton != null)
            {
                ÆButton.Dispose();
            }
            if (Spanish_NButton != null)
            {
                Spanish_NButton.Dispose();
            }
            if (ÅButton != null)
            {
                ÅButton.Dispose();
            }
            if (ØButton != null)
            {
                ØButton.Dispose();
            }
            if (OneButton != null)
            {
                OneButton.Dispose();
            }
            // Symbol keys go through the helper. Most of them exist only on password keyboards
            // after a switch to the calculator layout.
            ZalriVia.UseFulDisposeMethods.Dispose(DotButton);
            ZalriVia.UseFulDisposeMethods.Dispose(EqualsButton);
            ZalriVia.UseFulDisposeMethods.Dispose(PlussButton);
            ZalriVia.UseFulDisposeMethods.Dispose(UnderscoreButton);
            ZalriVia.UseFulDisposeMethods.Dispose(StarButton);
            ZalriVia.UseFulDisposeMethods.Dispose(ExclamationMarkButton);
            ZalriVia.UseFulDisposeMethods.Dispose(AtButton);
            ZalriVia.UseFulDisposeMethods.Dispose(DeleteButton);
            ZalriVia.UseFulDisposeMethods.Dispose(CrosssignButton);
            ZalriVia.UseFulDisposeMethods.Dispose(CommaButton);
            ZalriVia.UseFulDisposeMethods.Dispose(LineButton);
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
            if (SpaceButton != null)
            {
                SpaceButton.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.Dispose(SpaceButtonCalculator);
            ZalriVia.UseFulDisposeMethods.Dispose(BackSpaceButtonCaulculator);
            if (BackSpaceButton != null)
            {
                BackSpaceButton.Dispose();
            }
            if (SwitchToLettersButton != null)
            {
                SwitchToLettersButton.Dispose();
            }
            if (SwitchToNumberBoardButton != null)
            {
                SwitchToNumberBoardButton.Dispose();
            }

            // Drawing objects from GraphicsSettings; they are set whenever construction finished.
            if (TextGraphics != null)
            {
                TextGraphics.Dispose();
            }

            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }
            if (TextPictureBox != null)
            {
                // Disposing a WinForms control also removes it from its parent's Controls, so the
                // text box leaves the caller's form.
                TextPictureBox.Dispose();
            }
            if (ChosenTextBrush != null)
            {
                ChosenTextBrush.Dispose();
            }
            if (TextBitmap != null)
            {
                TextBitmap.Dispose();
            }
            if (ChosenBackGroundBrush != null)
            {
                ChosenBackGroundBrush.Dispose();
            }
            #endregion

            // Detaches the click toggle so the picture box no longer calls back into this
            // instance.
            if (TextPictureBox != null)
            {
                TextPictureBox.MouseUp -= TextPictureBox_MouseUp;
            }
            #region UseFulDisposeMethods.RemoveHandlerPictureBoxButton
            // Detaches each Pressed handler, with the same null checks as above, so no key can
            // reach this instance's handlers.
            if (AButton != null)
            {
                AButton.Pressed -= AButton_Pressed;
            }
            if (BButton != null)
            {
                BButton.Pressed -= BButton_Pressed;
            }
            if (CButton != null)
            {
                CButton.Pressed -= CButton_Pressed;
            }
            if (DButton != null)
            {
                DButton.Pressed -= DButton_Pressed;
            }
            if (EButton != null)
            {
                EButton.Pressed -= EButton_Pressed;
            }
            if (FButton != null)
            {
                FButton.Pressed -= FButton_Pressed;
            }
            if (GButton != null)
            {
                GButton.Pressed -= GButton_Pressed;
            }
            if (HButton != null)
            {
                HButton.Pressed -= HButton_Pressed;
            }
            if (SwitchToLettersButton != null)
            {
                SwitchToLettersButton.Pressed -= SwitchToCalculatoDButton_Pressed;
            }
            if (IButton != null)
            {
                IButton.Pressed -= IButton_Pressed;
            }
            if (JButton != null)
            {
                JButton.Pressed -= JButton_Pressed;
            }
            if (KButton != null)
            {
                KButton.Pressed -= KButton_Pressed;
            }
            if (LButton != null)
            {
                LButton.Pressed -= LButton_Pressed;
            }
            if (MButton != null)
            {
                MButton.Pressed -= MButton_Pressed;
            }
            if (NButton != null)
            {
                NButton.Pressed -= NButton_Pressed;
            }
            if (OButton != null)
            {
                OButton.Pressed -= OButton_Pressed;
            }
            if (PButton != null)
            {
                PButton.Pressed -= PButton_Pressed;
            }
            if (QButton != null)
            {
                QButton.Pressed -= QButton_Pressed;
            }
            if (RButton != null)
            {
                RButton.Pressed -= RButton_Pressed;
            }
            if (SButton != null)
            {
                SButton.Pressed -= SButton_Pressed;
            }
            if (TButton != null)
            {
                TButton.Pressed -= TButton_Pressed;
            }
            if (UButton != null)
            {
                UButton.Pressed -= UButton_Pressed;
            }
            if (VButton != null)
            {
                VButton.Pressed -= VButton_Pressed;
            }
            if (WButton != null)
            {
                WButton.Pressed -= WButton_Pressed;
            }
            if (XButton != null)
            {
                XButton.Pressed -= XButton_Pressed;
            }
            if (YButton != null)
            {
                YButton.Pressed -= YButton_Pressed;
            }
            if (ZButton != null)
            {
                ZButton.Pressed -= ZButton_Pressed;
            }
            if (SpaceButton != null)
            {
                SpaceButton.Pressed -= SpacCButton_Pressed;
            }
            if (ÆButton != null)
            {
                ÆButton.Pressed -= ÆButton_Pressed;
            }
            if (Spanish_NButton != null)
            {
                Spanish_NButton.Pressed -= Spanish_NButton_Pressed;
            }
            if (ØButton != null)
            {
                ØButton.Pressed -= ØButton_Pressed;
            }
            if (ÅButton != null)
            {
                ÅButton.Pressed -= ÅButton_Pressed;
            }
            if (SpaceButton != null)
            {
                SpaceButton.Pressed -= SpacCButton_Pressed;
            }
            if (BackSpaceButton != null)
            {
                BackSpaceButton.Pressed -= BackSpacCButton_Pressed;
            }
            if (SwitchToNumberBoardButton != null)
            {
                SwitchToNumberBoardButton.Pressed -= SwitchToNumberBoardButton_Pressed;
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
            #endregion
            #region UseFulDisposeMethods.Dispose(PictureBoxButton)
            // The same null checks apply here: buttons never created for this language, keyboard
            // type or layout stay null.
            if (AButton != null)
            {
                AButton.Dispose();
            }
            if (BButton != null)
            {
                BButton.Dispose();
            }
            if (CButton != null)
            {
                CButton.Dispose();
            }
            if (DButton != null)
            {
                DButton.Dispose();
            }
            if (EButton != null)
            {
                EButton.Dispose();
            }
            if (FButton != null)
            {
                FButton.Dispose();
            }
            if (GButton != null)
            {
                GButton.Dispose();
            }
            if (HButton != null)
            {
                HButton.Dispose();
            }
            if (IButton != null)
            {
                IButton.Dispose();
            }
            if (JButton != null)
            {
                JButton.Dispose();
            }
            if (KButton != null)
            {
                KButton.Dispose();
            }
            if (LButton != null)
            {
                LButton.Dispose();
            }
            if (MButton != null)
            {
                MButton.Dispose();
            }
            if (NButton != null)
            {
                NButton.Dispose();
            }
            if (OButton != null)
            {
                OButton.Dispose();
            }
            if (PButton != null)
            {
                PButton.Dispose();
            }
            if (QButton != null)
            {
                QButton.Dispose();
            }
            if (RButton != null)
            {
                RButton.Dispose();
            }
            if (SButton != null)
            {
                SButton.Dispose();
            }
            if (TButton != null)
            {
                TButton.Dispose();
            }
            if (UButton != null)
            {
                UButton.Dispose();
            }
            if (VButton != null)
            {
                VButton.Dispose();
            }
            if (WButton != null)
            {
                WButton.Dispose();
            }
            if (XButton != null)
            {
                XButton.Dispose();
            }
            if (YButton != null)
            {
                YButton.Dispose();
            }
            if (ZButton != null)
            {
                ZButton.Dispose();
            }
            if (ÆButton != null)
            {
                ÆButton.Dispose();
            }
            if (Spanish_NButton != null)
            {
                Spanish_NButton.Dispose();
            }
            if (ØButton != null)
            {
                ØButton.Dispose();
            }
            if (ÅButton != null)
            {
                ÅButton.Dispose();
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

            if (SpaceButton != null)
            {
                SpaceButton.Dispose();
            }

            if (BackSpaceButton != null)
            {
                BackSpaceButton.Dispose();
            }

            if (SwitchToLettersButton != null)
            {
                SwitchToLettersButton.Dispose();
            }

            if (SwitchToNumberBoardButton != null)
            {
                SwitchToNumberBoardButton.Dispose();
            }

            // These drawing objects are the ones GraphicsSettings created; the null checks cover a
            // keyboard whose construction did not reach GraphicsSettings.
            if (TextGraphics != null)
            {
                TextGraphics.Dispose();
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

            if (TextBitmap != null)
            {
                TextBitmap.Dispose();
            }

            if (ChosenBackGroundBrush != null)
            {
                ChosenBackGroundBrush.Dispose();
            }
            #endregion
        }
    }
}
