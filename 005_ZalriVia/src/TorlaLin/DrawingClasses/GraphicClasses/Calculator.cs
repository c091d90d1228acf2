/*
 * Builds an on-screen numeric keypad on a host form. It has a picture box that shows the value,
 * painted into a bitmap the object owns, and digit, sign, separator and backspace buttons made
 * through mainMenuForm.gmc.buttonMet. Each button handler edits the Text property, whose setter
 * stores the string, raises TextChanged and repaints through DrawTextLabel, which adds placeholder
 * zeros and a unit, degree sign or '%' for the kind of input. textPanelModeEnum decides whether
 * the next key replaces the value or appends to it, and OKToWrite caps the characters before and
 * after the separator. The separator is '.' on Windows CE and ',' on Windows NT, chosen once at
 * construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms;
namespace TorlaLin.DrawingClasses.GraphicClasses
{
    /// <summary>
    /// Holds the value being typed only as a string and never stores it as a number. Both
    /// constructors assign their fields first and then call LabelSettings and ButtonSettings,
    /// because the first draw and the button set depend on the type, platform, decimals and sign
    /// flag. The object owns its bitmap, Graphics, brushes, picture box and buttons until Dispose
    /// is called.
    /// </summary>
    public class Calculator
    {
        /// <summary>
        /// Supplies the layout helpers (gmc), sizes and colors (graphicParameters) and the
        /// translated length unit (allTextStrings). Both constructors assign it first, because
        /// CalcPanelLocation, LabelSettings, ButtonSettings and the limit lookups all go through
        /// it. OKToWrite keeps reading graphicParameters through it on every keypress.
        /// </summary>
        private MainMenuForm mainMenuForm;
        /// <summary>
        /// The form that hosts the keypad. LabelSettings adds the picture box to its Controls and
        /// every CalculatorButton call receives it. ButtonSettings checks its Controls so that a
        /// button already on the form is not created and subscribed a second time.
        /// </summary>
        private ZalriViaForm callingWindowsForm;
        /// <summary>
        /// Chooses the branch taken by DrawTextLabel, by OKToWrite and by the separator-button
        /// switch in ButtonSettings. The first constructor always stores EnterLength_Calculator.
        /// The second maps its numeric code, and a code outside 1 to 9 leaves the enum default,
        /// which is also EnterLength_Calculator.
        /// </summary>
        private enumTypeOfCalculator TypeOfCalculator;

        /// <summary>
        /// Characters allowed before the separator, including the sign when OKToWrite adds one for
        /// it. The constructors set a first value, but OKToWrite rewrites the field on most calls,
        /// so CommaButton_Pressed compares against whatever the constructor or the last OKToWrite
        /// call left here. For example, with a length limit of 3, a check on '-12' leaves 4 in the
        /// field.
        /// </summary>
        private int iMaxAllowableCharactersBeforeComma;
        /// <summary>
        /// Digit limit chosen by the second constructor, kept for the scale factor types.
        /// </summary>
        private int iScaleFactorMaxCharactersBeforeComma;

        //TextLabel
        private Point CalculatorPanelLocation;
        /// <summary>
        /// Bound to TextBitmap by LabelSettings and reused for every redraw. DrawTextLabel paints
        /// into the bitmap through it and then assigns the bitmap to TextPictureBox. Dispose
        /// releases it before the bitmap.
        /// </summary>
        private Graphics TextGraphics;
        /// <summary>
        /// Sized by calculatorMet.TextBitmapSize for the host form, and the picture box takes the
        /// same size. The green inset drawn in replace mode is 10 pixels narrower and 10 pixels
        /// shorter than this bitmap.
        /// </summary>
        private Bitmap TextBitmap;
        /// <summary>
        /// Null until ButtonSettings creates them. PlussButton and MinusButton stay null unless
        /// signs are allowed, and CommaButton stays null for serial-number input. That is why
        /// SetInVisible, SetVisible and Dispose test each field before using it.
        /// </summary>
        private PictureBoxButton OneButton = null, TwoButton = null, ThreeButton = null, FourButton = null, FiveButton = null,
            SixButton = null, SevenButton = null, EightButton = null, NineButton = null,
            ZeroButton = null, PlussButton = null, MinusButton = null, CommaButton = null, BackSpaceButton = null;
        /// <summary>
        /// Backing store for Text. The drawing code joins it directly with the padding strings,
        /// while the tests read it through the property, which returns the same reference.
        /// </summary>
        private String sText;

        //Which operating system this applications is running on.
        private enumTypeOfOperatingSystem TypeOfOperatingSystem;
        /// <summary>
        /// Index of the first ',' or '.' in Text. Only CommaOrDotInTextBox writes it, and only when
        /// it finds a separator, so after a failed search it still holds an older index.
        /// DrawTextLabel and OKToWrite act on it only after that method has returned true.
        /// </summary>
        private int iCommaOrDotNumber;
        /// <summary>
        /// Decides whether plus and minus buttons are created. It is passed unchanged to
        /// CalcPanelLocation and to every CalculatorButton call. The second constructor sets it per
        /// code, and for codes outside 1 to 9 it stays false.
        /// </summary>
        private bool bWithPlussMinus;
        /// <summary>
        /// Decimals the user may type after the separator. DrawTextLabel pads to 0, 1 or 2 zeros
        /// for those values and to three zeros for any other value, including negative ones.
        /// OKToWrite uses the raw number in its decimal cap, and below 1 ButtonSettings hides the
        /// separator button.
        /// </summary>
        private int iNumberOfDecimalsAfterComma;
        /// <summary>
        /// Public, so a caller can switch modes directly, but assigning it does not repaint; the
        /// label changes style at the next Text assignment or the next click on the picture box.
        /// InFocus means the shown value is selected and the next key replaces it. NotInFocus means
        /// keys append at the end or delete from it.
        /// </summary>
        public TextPanelMode textPanelModeEnum;
        /// <summary>
        /// Only the first constructor writes it: 2 for boom offsets, 3 for scale, anything else for
        /// lengths. Objects built by the second constructor keep the initial 1, so none of the 2 or
        /// 3 branches in OKToWrite apply to them.
        /// </summary>
        private int iCalculatorType = 1;


        /// <summary>
        /// Builds a keypad whose drawing and checks always follow EnterLength_Calculator, so the
        /// length unit is shown whatever iCalculatorTypeIncoming is; that code only chooses the
        /// digit limit. The sign flag comes straight from the caller, whereas the second
        /// constructor derives it from its code.
        /// </summary>
        public Calculator(ZalriViaForm FormIncoming, bool bWithPlussMinusIncoming,
            bool bForDisplayingSerialNumberIncoming, int iCalculatorTypeIncoming, int iNumberOfDecimalsAfterCommaIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // Assigned first, because the panel location, the limits from graphicParameters, the
            // label and the buttons below all reach the main menu form through it.
            mainMenuForm = mainMenuFormIncoming;

            // Stored before LabelSettings, whose first draw already pads the placeholder to this
            // many decimals. It also has to be set before ButtonSettings, which hides the
            // separator button when the value is below 1.
            iNumberOfDecimalsAfterComma = iNumberOfDecimalsAfterCommaIncoming;
            //Set type of calculator to the default calculator(in order to set one that works!)
            TypeOfCalculator = enumTypeOfCalculator.EnterLength_Calculator;
            //Determine type of operating system in order to create the right TextBox of correct size and position
            TypeOfOperatingSystem = DeterminTypeOfOperatingSystem();

            // Needed before CalcPanelLocation and LabelSettings, which both take the host form as
            // an argument.
            callingWindowsForm = FormIncoming;

            //iCalculatorType = 1: Length calculator
            // type = 2: DitcherBoom off set
            // type = 3: Scale factor
            bWithPlussMinus = bWithPlussMinusIncoming;
            // Kept for OKToWrite, which reapplies the matching limit from this code on every digit
            // press instead of trusting the value stored below.
            iCalculatorType = iCalculatorTypeIncoming;
            // Cached here and returned by Location. LabelSettings asks CalcPanelLocation again
            // with the same form and sign flag to place the picture box.
            CalculatorPanelLocation = this.mainMenuForm.gmc.calculatorMet.CalcPanelLocation(callingWindowsForm, bWithPlussMinusIncoming);
            //Offset for ditchging boom
            if (iCalculatorType == 2)
            {
                // Read from graphicParameters once here. OKToWrite reads the same parameter again
                // on each digit press, so a change to it takes effect at the next keypress.
                iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset;
            }
            //Offset for Scale modifications
            else if (iCalculatorType == 3)
            {
                // Fixed at nine characters before the separator. On each check OKToWrite sets the
                // same 9, plus one when a sign is present.
                iMaxAllowableCharactersBeforeComma = 9;
            }
            //Offset for length modifications
            else
            {
                // Any code other than 2 or 3 takes the length limit, including 1 and unexpected
                // values.
                iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Lengths;
            }
            // Creates the picture box and performs the first draw through the Text setter, so
            // every field that the drawing reads must already be set. ButtonSettings follows and
            // creates the keypad buttons.
            LabelSettings();
            //OK Button Settings
            ButtonSettings();
            // Replace mode from the start: the first digit, sign, separator or backspace replaces
            // the empty value and switches to append mode. The draw inside LabelSettings already
            // used this mode, because InFocus is the enum default.
            textPanelModeEnum = TextPanelMode.InFocus;
        }


        /// <summary>
        /// Builds one of nine keypad kinds from a numeric code. Each branch sets the drawing type,
        /// the limit before the separator and whether sign buttons exist. iCalculatorType is never
        /// assigned here and stays 1. A code outside 1 to 9 matches no branch, which leaves
        /// EnterLength_Calculator, a stored limit of 0 and no sign buttons.
        /// </summary>
        public Calculator(ZalriViaForm FormIncoming, int iTypeOfCalculatorIncoming, int iNumberOfDecimalsAfterCommaIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // Assigned before anything else for the same reason as in the first constructor: the
            // limits, the panel location, the label and the buttons all reach graphicParameters
            // and gmc through it.
            mainMenuForm = mainMenuFormIncoming;
            // Used by every code. Angles, arc seconds and percents pad to it when drawing, and
            // scale factors, which are drawn as typed, still use it in OKToWrite's decimal cap.
            // Serial-number input has no separator button, so there it has no effect.
            iNumberOfDecimalsAfterComma = iNumberOfDecimalsAfterCommaIncoming;
            //Determine type of operating system in order to create the right TextBox of correct size and position
            TypeOfOperatingSystem = DeterminTypeOfOperatingSystem();

            // Needed by CalcPanelLocation and LabelSettings later in this constructor.
            callingWindowsForm = FormIncoming;

            //iTypeOfCalculatorIncoming = 1: Show serial number
            //iTypeOfCalculatorIncoming = 2: Enter angle
            //iTypeOfCalculatorIncoming = 3: Enter percent(from slope sensor)
            //iTypeOfCalculatorIncoming = 4: Enter percent. No plus or minus.
            //iTypeOfCalculatorIncoming = 5: Enter angle. No plus or minus.
            //iTypeOfCalculatorIncoming = 6: Enter scale factor percent. No plus or minus allowed.
            //iTypeOfCalculatorIncoming = 7: Enter angle in arc second.
            //iTypeOfCalculatorIncoming = 8: Enter scale factor from a scale. Minus allowed.
            //iTypeOfCalculatorIncoming = 9: Enter heel angle.(positive only)


            if (iTypeOfCalculatorIncoming == 1)
            {
                // Serial numbers allow eight characters in total and have no sign buttons. They
                // also have no separator button, because ButtonSettings creates CommaButton for
                // every type except this one. The drawing shows the text exactly as typed, with no
                // placeholder.
                TypeOfCalculator = enumTypeOfCalculator.EnterSerialNumber_Calculator;
                iMaxAllowableCharactersBeforeComma = 8;
                bWithPlussMinus = false;
            }
            else if (iTypeOfCalculatorIncoming == 2)
            {
                // Angle with sign buttons. The limit comes from the angle parameter, and OKToWrite
                // does not reload it the way it reloads length limits, so this value stays in
                // force.
                TypeOfCalculator = enumTypeOfCalculator.EnterAngle_Calculator;
                iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Angles;
                bWithPlussMinus = true;
            }
            else if (iTypeOfCalculatorIncoming == 3)
            {
                // Percent with sign buttons. It borrows the length limit, which OKToWrite also
                // reloads from graphicParameters on each check for percents.
                TypeOfCalculator = enumTypeOfCalculator.EnterPercentCalculator;
                iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Lengths;
                bWithPlussMinus = true;
            }
            else if (iTypeOfCalculatorIncoming == 4)
            {
                // Same limit as code 3 but without sign buttons, so a value entered through the
                // keypad can only be positive.
                TypeOfCalculator = enumTypeOfCalculator.EnterPercentCalculator;
                iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Lengths;
                bWithPlussMinus = false;
            }
            else if (iTypeOfCalculatorIncoming == 5)
            {
                // Angle without sign buttons; it shares the angle parameter with code 2.
                TypeOfCalculator = enumTypeOfCalculator.EnterAngle_Calculator;
                iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Angles;
                bWithPlussMinus = false;
            }
            else if (iTypeOfCalculatorIncoming == 6)
            {
                // Scale factor with eight characters before the separator and no sign. Scale
                // factors are drawn as typed, with no unit and no placeholder.
                TypeOfCalculator = enumTypeOfCalculator.EnterScaleFactor;
                iMaxAllowableCharactersBeforeComma = 8;
                bWithPlussMinus = false;
            }
            else if (iTypeOfCalculatorIncoming == 7)
            {
                // Arc seconds with eight characters before the separator and a sign. They are
                // drawn with placeholder zeros but no unit.
                TypeOfCalculator = enumTypeOfCalculator.EnterArcSecondCalculator;
                iMaxAllowableCharactersBeforeComma = 8;
                bWithPlussMinus = true;
            }
            else if (iTypeOfCalculatorIncoming == 8)
            {
                // Scale factor with sign buttons. OKToWrite raises its limit from 8 to 9 while a
                // sign is present.
                TypeOfCalculator = enumTypeOfCalculator.EnterScaleFactor;
                iMaxAllowableCharactersBeforeComma = 8;
                bWithPlussMinus = true;
            }
            else if (iTypeOfCalculatorIncoming == 9)
            {
                // Drawn and checked as a scale factor, with at most three characters before the
                // separator and no sign. For example, '123' accepts no further digit until a
                // separator is added.
                TypeOfCalculator = enumTypeOfCalculator.EnterScaleFactor;
                iMaxAllowableCharactersBeforeComma = 3;
                bWithPlussMinus = false;
            }
            // Copied after the branch because OKToWrite overwrites
            // iMaxAllowableCharactersBeforeComma, and for EnterScaleFactor it reloads from this
            // copy on every check. With code 8 the copy is 8, so the cap is 9 while a sign is
            // present and 8 again after the sign is removed.
            iScaleFactorMaxCharactersBeforeComma = iMaxAllowableCharactersBeforeComma;


            // Receives the sign flag that the branch just chose, so the location matches the
            // button set created below.
            CalculatorPanelLocation = this.mainMenuForm.gmc.calculatorMet.CalcPanelLocation(callingWindowsForm, bWithPlussMinus);

            // Same order as the first constructor: the label and its first draw, then the buttons.
            LabelSettings();
            //OK Button Settings
            ButtonSettings();
            // Makes the enum default, replace mode, explicit for the finished object.
            textPanelModeEnum = TextPanelMode.InFocus;
        }





        #region Events
        /// <summary>
        /// Has the same shape as System.EventHandler. MinusButton_Pressed invokes
        /// MinusButtonPressed directly in both modes, before it edits Text, so a handler sees the
        /// value as it was before the sign change.
        /// </summary>
        public delegate void MinusButtonPressedEventHandler(object sender, EventArgs e);
        public event MinusButtonPressedEventHandler MinusButtonPressed;// Event
        private void OnMinusButtonPressed(EventArgs e)
        {
            if (MinusButtonPressed != null)
                MinusButtonPressed(this, e);
        }

        /// <summary>
        /// PlussButton_Pressed raises PlussButtonPressed before it drops the sign or, in replace
        /// mode, clears the text, so a handler still reads the old value.
        /// </summary>
        public delegate void PlussButtonPressedEventHandler(object sender, EventArgs e);
        public event PlussButtonPressedEventHandler PlussButtonPressed;// Event
        private void OnPlussButtonPressed(EventArgs e)
        {
            if (PlussButtonPressed != null)
                PlussButtonPressed(this, e);
        }


        /// <summary>
        /// Raised by the Text setter on every assignment, including ones that write back the same
        /// string. It fires after sText is stored and before the label is repainted, so handlers
        /// read the new Text while the picture box still shows the previous frame.
        /// </summary>
        public delegate void TextChangedEventHandler(object sender, EventArgs e);
        public event TextChangedEventHandler TextChanged;// Event
        private void OnTextChanged(EventArgs e)
        {
            if (TextChanged != null)
                TextChanged(this, e);
        }


        #endregion
        #region Properties


        /// <summary>
        /// Every change goes through this setter, whether it comes from a button handler or from a
        /// caller. It does not check length, digits or separators; those limits live in OKToWrite
        /// and in the handlers. A caller may therefore set any string, and it is drawn as given.
        /// </summary>
        public string Text
        {
            set
            {
                // Stored first, so the marker test, the TextChanged handlers and DrawTextLabel all
                // see the new value.
                sText = value;
                // If value is -10000, a false submit value is received.
                if (UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sText, 3) == UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((-10000f).ToString(), 3))
                {
                    // Replaced by an empty string, so the label shows the zero placeholder instead
                    // of the marker and readers of Text get an empty value.
                    sText = "";
                }

                // Fires even when the value did not change; PlussButton_Pressed writing back the
                // same text still triggers it.
                if (TextChanged != null)
                {
                    // Raised before the repaint below.
                    this.TextChanged(this, System.EventArgs.Empty);
                }
                // Repaints from sText in the current mode. The mode itself is not changed here.
                DrawTextLabel();
            }
            // Returns the stored string. After construction it is at least the empty string set by
            // LabelSettings, unless a caller has assigned null.
            get { return sText; }
        }

        /// <summary>
        /// Point computed once by CalcPanelLocation in the constructor. It is not updated if the
        /// picture box is moved later.
        /// </summary>
        public Point Location
        {
            get { return CalculatorPanelLocation; }

        }


        #endregion
        #region DrawPanels


        /// <summary>
        /// Foreground color taken from graphicParameters.CalculatorTextBoxForeColor. It is used
        /// only in append mode, for the characters that have actually been typed.
        /// </summary>
        private Brush TextBrush;

        /// <summary>
        /// Color used by Clear in both modes. In replace mode it remains visible only as the
        /// 5-pixel border around the green inset.
        /// </summary>
        private Color TextBackGroundColor;
        /// <summary>
        /// Created by LabelSettings and added to the host form. Clicks on it toggle the mode
        /// through TextPictureBox_MouseUp.
        /// </summary>
        private PictureBox TextPictureBox;
        /// <summary>
        /// Shared by every DrawString and MeasureString call, so in append mode the grey suffix
        /// starts where the typed part, measured in the same font, ends.
        /// </summary>
        private Font TextFont;

        /// <summary>
        /// White text brush for replace mode, drawn over ChosenBackGroundBrush.
        /// </summary>
        private Brush ChosenTextBrush;
        /// <summary>
        /// Grey (162, 162, 162) brush for what is shown but not typed: placeholder zeros, units,
        /// degree signs and percent signs in append mode, and the whole placeholder when nothing is
        /// typed.
        /// </summary>
        private Brush TextDisplayedNotWrittenBrush;
        /// <summary>
        /// Green fill for the inset that marks a selected value in replace mode.
        /// </summary>
        private Brush ChosenBackGroundBrush;


        /// <summary>
        /// Draw the Text Label
        /// </summary>

        private void DrawTextLabel()
        {
            // Repaints the whole label from sText on each call; nothing of the previous frame is
            // kept. The mode picks the style, the calculator type picks the suffix (length unit,
            // degree sign, '%' or none), and the number of typed decimals picks the padding zeros.
            // Lengths, angles, arc seconds and percents share one pattern; serial numbers and
            // scale factors are drawn as typed.
            switch (textPanelModeEnum)
            {
                // Typed digits and padding are drawn as one white string on green, so in this mode
                // the full value is shown with no difference between typed characters and implied
                // zeros.
                case TextPanelMode.InFocus:
                    {
                        // Clears the previous frame, and the green inset drawn next leaves a
                        // 5-pixel border of this color. On NotSupportedOS the length, angle,
                        // arc-second and percent branches match no platform case, so nothing else
                        // is drawn.
                        TextGraphics.Clear(TextBackGroundColor);
                        // Only this switch differs between the calculator kinds. Each drawing case
                        // fills the inset, draws one string and assigns the bitmap to the picture
                        // box.
                        switch (TypeOfCalculator)
                        {

                            //***************************** EnterLength_Calculator **********************//	
                            case enumTypeOfCalculator.EnterLength_Calculator:
                                //Text is zero
                                if (this.Text.Length == 0)
                                {
                                    // Empty text: the placeholder is a zero with as many decimals
                                    // as allowed, followed by the length unit. On Win32NT with 2
                                    // decimals the label reads '0,00' and then
                                    // allTextStrings.Digging_Short_For_Length_MeasuringUnit. A
                                    // lone sign is not treated as empty here and falls through to
                                    // the branch without a separator.
                                    switch (TypeOfOperatingSystem)
                                    {
                                        // Windows CE shows '.' as the separator in every
                                        // placeholder.
                                        case enumTypeOfOperatingSystem.WinCE:
                                            {
                                                // Case 3 and default share code, so four or more
                                                // decimals, or a negative count, still show three
                                                // zeros.
                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        // The inset starts at (5, 5) and is 10 pixels
                                                        // smaller in each direction, leaving an even 5-pixel
                                                        // border.
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // sText is empty here, so only the placeholder '0'
                                                        // and the unit are drawn. The text origin (1, 1)
                                                        // lies above and to the left of the inset corner.
                                                        TextGraphics.DrawString(sText + "0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                        // Assigning the bitmap hands the freshly drawn
                                                        // pixels to the picture box.
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 1:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // One decimal on Windows CE: '0.0' and the unit.
                                                        TextGraphics.DrawString(sText + "0.0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Two decimals: '0.00' and the unit.
                                                        TextGraphics.DrawString(sText + "0.00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Three decimals, or any count handled by default:
                                                        // '0.000' and the unit.
                                                        TextGraphics.DrawString(sText + "0.000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                            }
                                            break;
                                        // Same layout as Windows CE, with ',' as the separator.
                                        case enumTypeOfOperatingSystem.Win32NT:
                                            {
                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // No decimals: a bare '0' and the unit, with no
                                                        // separator shown.
                                                        TextGraphics.DrawString(sText + "0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 1:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // One decimal: '0,0' and the unit.
                                                        TextGraphics.DrawString(sText + "0,0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Two decimals: '0,00' and the unit.
                                                        TextGraphics.DrawString(sText + "0,00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Three decimals, or any other count: '0,000' and
                                                        // the unit.
                                                        TextGraphics.DrawString(sText + "0,000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                            }
                                            break;
                                    }
                                    // Leaves the length case, so the separator and no-separator
                                    // branches are skipped for empty text.
                                    break;

                                }

                                //Text in text box, if text conatins a comma or  a dot
                                else if (CommaOrDotInTextBox())
                                {
                                    //Text contains a comma or a dot, and the decimals
                                    switch (TypeOfOperatingSystem)
                                    {
                                        // Both platforms share this branch because the separator
                                        // is already inside sText; only the number of typed
                                        // decimals matters. On NotSupportedOS nothing is drawn.
                                        case enumTypeOfOperatingSystem.Win32NT:
                                        case enumTypeOfOperatingSystem.WinCE:
                                            {

                                                // Typed decimals = text length − separator index −
                                                // 1, using the index that CommaOrDotInTextBox stored
                                                // a moment earlier. Example: '12,5' has length 4 and
                                                // its separator at index 2, so 4 − 2 − 1 = 1 decimal
                                                // has been typed.
                                                switch ((this.Text.Length - iCommaOrDotNumber - 1))
                                                {

                                                    //17.03.2009 If zero decimals after comma. Then there shall not be any comma after the text box. Only for buttons.
                                                    case 0:
                                                        // Separator typed but no decimal yet: pad with as
                                                        // many zeros as are allowed.
                                                        switch (iNumberOfDecimalsAfterComma)
                                                        {
                                                            case 0:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // With no decimals allowed nothing is padded, so
                                                                // '12,' is shown with its bare separator and the
                                                                // unit.
                                                                TextGraphics.DrawString(sText + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 1:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '12,' with one decimal allowed is shown as '12,0'
                                                                // and the unit.
                                                                TextGraphics.DrawString(sText + "0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 2:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '12,' with two allowed becomes '12,00'.
                                                                TextGraphics.DrawString(sText + "00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 3:
                                                            default:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '12,' with three allowed, or any count handled by
                                                                // default, becomes '12,000'.
                                                                TextGraphics.DrawString(sText + "000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                        }
                                                        break;
                                                    // One decimal typed: the value is padded up to the
                                                    // allowed count, but never beyond three digits.
                                                    case 1:
                                                        switch (iNumberOfDecimalsAfterComma)
                                                        {
                                                            case 0:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // One typed decimal already exceeds an allowance of
                                                                // 0, and it is still shown as typed.
                                                                TextGraphics.DrawString(sText + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 1:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '3,7' with one decimal allowed needs no padding.
                                                                TextGraphics.DrawString(sText + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 2:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '3,7' with two allowed gets one zero: '3,70'.
                                                                TextGraphics.DrawString(sText + "0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 3:
                                                            default:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '3,7' with three allowed gets two zeros: '3,700'.
                                                                TextGraphics.DrawString(sText + "00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                        }
                                                        break;
                                                    // Two decimals typed.
                                                    case 2:
                                                        switch (iNumberOfDecimalsAfterComma)
                                                        {
                                                            case 0:
                                                            case 1:
                                                            case 2:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // Two typed decimals meet or exceed an allowance of
                                                                // 0, 1 or 2, so nothing is added.
                                                                TextGraphics.DrawString(sText + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 3:
                                                            default:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '3,75' with three allowed gets one zero: '3,750'.
                                                                TextGraphics.DrawString(sText + "0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                        }
                                                        break;
                                                    // Three or more typed decimals are never padded,
                                                    // whatever the allowance.
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        TextGraphics.DrawString(sText + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                                break;
                                            }
                                    }
                                    break;
                                }
                                    //No comma or dot in textbox
                                else
                                {
                                    // No separator yet: the typed integer part is followed by the
                                    // platform separator and the allowed zeros. A lone '-' lands
                                    // here as well, so on Win32NT with three decimals it is shown
                                    // as '-,000' and the unit.
                                    switch (TypeOfOperatingSystem)
                                    {
                                        case enumTypeOfOperatingSystem.Win32NT:
                                            {
                                                // Win32NT pads with ','.
                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // No decimals allowed: '42' is shown with the unit
                                                        // only and no separator.
                                                        TextGraphics.DrawString(sText + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 1:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // '42' with one decimal: '42,0' and the unit.
                                                        TextGraphics.DrawString(sText + ",0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // '42' with two decimals: '42,00'.
                                                        TextGraphics.DrawString(sText + ",00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // '42' with three decimals, or any other count:
                                                        // '42,000'.
                                                        TextGraphics.DrawString(sText + ",000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                                break;
                                            }

                                        // Windows CE pads with '.'.
                                        case enumTypeOfOperatingSystem.WinCE:
                                            {
                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // '42' with no decimals: '42' and the unit.
                                                        TextGraphics.DrawString(sText + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;

                                                        break;
                                                    case 1:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // '42' with one decimal: '42.0'.
                                                        TextGraphics.DrawString(sText + ".0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // '42' with two decimals: '42.00'.
                                                        TextGraphics.DrawString(sText + ".00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // '42' with three decimals, or any other count:
                                                        // '42.000'.
                                                        TextGraphics.DrawString(sText + ".000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                                break;
                                            }
                                    }
                                    // End of the length case in replace mode.
                                    break;
                                }
                            //**************************************************************************//	



                            //***************************** EnterAngle_Calculator **********************//	
                            case enumTypeOfCalculator.EnterAngle_Calculator:
                                //Text is zero
                                if (this.Text.Length == 0)
                                {
                                    // Angles follow the length pattern, with
                                    // AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres
                                    // in place of the length unit. Empty text gives '0' with the
                                    // allowed decimals and the degree string.
                                    switch (TypeOfOperatingSystem)
                                    {
                                        case enumTypeOfOperatingSystem.WinCE:
                                            {
                                                // Windows CE: '.' separator; case 3 and any other
                                                // count share the three-zero placeholder.
                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // No decimals: '0' and the degree string.
                                                        TextGraphics.DrawString(sText + "0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 1:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // One decimal: '0.0' followed by the degree string.
                                                        TextGraphics.DrawString(sText + "0.0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Two decimals: '0.00' and the degree string.
                                                        TextGraphics.DrawString(sText + "0.00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Three decimals, or any other count: '0.000' and
                                                        // the degree string.
                                                        TextGraphics.DrawString(sText + "0.000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }

                                            }
                                            break;

                                        // Win32NT: the same placeholders with ','.
                                        case enumTypeOfOperatingSystem.Win32NT:
                                            {
                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        TextGraphics.DrawString(sText + "0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 1:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // One decimal: '0,0' and the degree string.
                                                        TextGraphics.DrawString(sText + "0,0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Two decimals: '0,00' and the degree string.
                                                        TextGraphics.DrawString(sText + "0,00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Three decimals, or any other count: '0,000' and
                                                        // the degree string.
                                                        TextGraphics.DrawString(sText + "0,000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                            }
                                            break;
                                    }
                                    break;

                                }

                                    //Text in text box, if text is comma or a dot
                                else if (CommaOrDotInTextBox())
                                {
                                    //Text contains a comma or a dot, and the decimals
                                    switch (TypeOfOperatingSystem)
                                    {
                                        // Separator already typed: only the number of typed
                                        // decimals decides the padding, on either platform.
                                        case enumTypeOfOperatingSystem.Win32NT:
                                        case enumTypeOfOperatingSystem.WinCE:
                                            {

                                                // Example: '45,5' has length 4 and its separator at
                                                // index 2, so one decimal has been typed.
                                                switch ((this.Text.Length - iCommaOrDotNumber - 1))
                                                {

                                                    //17.03.2009 If zero decimals after comma. Then there shall not be any comma after the text box. Only for buttons.
                                                    case 0:
                                                        // Nothing typed after the separator: pad with the
                                                        // allowed number of zeros.
                                                        switch (iNumberOfDecimalsAfterComma)
                                                        {
                                                            case 0:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // No decimals allowed: '45,' and the degree string.
                                                                TextGraphics.DrawString(sText + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 1:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '45,' with one decimal allowed: '45,0' and the
                                                                // degree string.
                                                                TextGraphics.DrawString(sText + "0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 2:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '45,' with two allowed: '45,00'.
                                                                TextGraphics.DrawString(sText + "00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 3:
                                                            default:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '45,' with three allowed: '45,000'.
                                                                TextGraphics.DrawString(sText + "000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                        }
                                                        break;
                                                    case 1:
                                                        // One decimal typed; allowances of 0 and 1 share the
                                                        // no-padding case here.
                                                        switch (iNumberOfDecimalsAfterComma)
                                                        {
                                                            case 0:
                                                            case 1:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                TextGraphics.DrawString(sText + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 2:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '45,5' with two allowed: '45,50'.
                                                                TextGraphics.DrawString(sText + "0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 3:
                                                            default:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '45,5' with three allowed: '45,500'.
                                                                TextGraphics.DrawString(sText + "00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                        }
                                                        break;
                                                    case 2:
                                                        // Two decimals typed.
                                                        switch (iNumberOfDecimalsAfterComma)
                                                        {
                                                            case 0:
                                                            case 1:
                                                            case 2:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // Allowances up to 2 add nothing to '45,25'.
                                                                TextGraphics.DrawString(sText + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 3:
                                                            default:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '45,25' with three allowed gets one zero.
                                                                TextGraphics.DrawString(sText + "0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                        }
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Three or more typed decimals: shown as typed,
                                                        // followed by the degree string.
                                                        TextGraphics.DrawString(sText + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                                break;
                                            }
                                    }
                                    break;
                                }
                                    //No comma or dot in textbox
                                else
                                {
                                    // No separator: the separator and zeros are added after the
                                    // integer part. A lone sign also comes here, because this mode
                                    // tests only for empty text.
                                    switch (TypeOfOperatingSystem)
                                    {
                                        case enumTypeOfOperatingSystem.Win32NT:
                                            {
                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // No decimals: for example '90' and the degree
                                                        // string.
                                                        TextGraphics.DrawString(sText + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 1:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // One decimal on Win32NT: '90,0'.
                                                        TextGraphics.DrawString(sText + ",0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Two decimals: '90,00'.
                                                        TextGraphics.DrawString(sText + ",00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Three decimals, or any other count: '90,000'.
                                                        TextGraphics.DrawString(sText + ",000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                                break;
                                            }

                                        // Windows CE pads with '.'.
                                        case enumTypeOfOperatingSystem.WinCE:
                                            {
                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // No decimals: the integer part and the degree
                                                        // string.
                                                        TextGraphics.DrawString(sText + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;

                                                        break;
                                                    case 1:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // One decimal: '90.0'.
                                                        TextGraphics.DrawString(sText + ".0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Two decimals: '90.00'.
                                                        TextGraphics.DrawString(sText + ".00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Three decimals, or any other count: '90.000'.
                                                        TextGraphics.DrawString(sText + ".000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                                break;
                                            }
                                    }
                                    // End of the angle case in replace mode.
                                    break;
                                }
                            //**************************************************************************//	






                            //***************************** EnterArcSecondCalculator **********************//	
                            case enumTypeOfCalculator.EnterArcSecondCalculator:
                                //Text is zero
                                if (this.Text.Length == 0)
                                {
                                    // Arc seconds use the same placeholders as angles but add no
                                    // unit. Empty text on Windows CE with two decimals shows
                                    // '0.00' alone.
                                    switch (TypeOfOperatingSystem)
                                    {
                                        case enumTypeOfOperatingSystem.WinCE:
                                            {
                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // No decimals: a single '0'.
                                                        TextGraphics.DrawString(sText + "0", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 1:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // One decimal: '0.0'.
                                                        TextGraphics.DrawString(sText + "0.0", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Two decimals: '0.00'.
                                                        TextGraphics.DrawString(sText + "0.00", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Three decimals, or any other count: '0.000'.
                                                        TextGraphics.DrawString(sText + "0.000", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                            }
                                            break;

                                        // Win32NT uses ','.
                                        case enumTypeOfOperatingSystem.Win32NT:
                                            {
                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // No decimals: '0'.
                                                        TextGraphics.DrawString(sText + "0", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 1:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // One decimal: '0,0'.
                                                        TextGraphics.DrawString(sText + "0,0", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Two decimals: '0,00'.
                                                        TextGraphics.DrawString(sText + "0,00", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Three decimals, or any other count: '0,000'.
                                                        TextGraphics.DrawString(sText + "0,000", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                            }
                                            break;
                                    }
                                    break;

                                }

                                    //Text in text box, if text is comma or a dot
                                else if (CommaOrDotInTextBox())
                                {
                                    //Text contains a comma or a dot, and the decimals
                                    switch (TypeOfOperatingSystem)
                                    {
                                        // Separator typed: the padding depends only on the typed
                                        // decimals.
                                        case enumTypeOfOperatingSystem.Win32NT:
                                        case enumTypeOfOperatingSystem.WinCE:
                                            {

                                                // Example: '12,3' has length 4 and its separator at
                                                // index 2, so one decimal has been typed.
                                                switch ((this.Text.Length - iCommaOrDotNumber - 1))
                                                {

                                                    //17.03.2009 If zero decimals after comma. Then there shall not be any comma after the text box. Only for buttons.
                                                    case 0:
                                                        // No decimal typed yet.
                                                        switch (iNumberOfDecimalsAfterComma)
                                                        {
                                                            case 0:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // Concatenating "" leaves sText unchanged, so '12,'
                                                                // is shown as typed when no decimals are allowed.
                                                                TextGraphics.DrawString(sText + "", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 1:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '12,' with one decimal allowed: '12,0'.
                                                                TextGraphics.DrawString(sText + "0", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 2:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '12,' with two allowed: '12,00'.
                                                                TextGraphics.DrawString(sText + "00", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 3:
                                                            default:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '12,' with three allowed: '12,000'.
                                                                TextGraphics.DrawString(sText + "000", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                        }
                                                        break;
                                                    case 1:
                                                        // One decimal typed; allowances of 0 and 1 add
                                                        // nothing.
                                                        switch (iNumberOfDecimalsAfterComma)
                                                        {
                                                            case 0:
                                                            case 1:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                TextGraphics.DrawString(sText + "", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 2:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '12,3' with two allowed: '12,30'.
                                                                TextGraphics.DrawString(sText + "0", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 3:
                                                            default:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '12,3' with three allowed: '12,300'.
                                                                TextGraphics.DrawString(sText + "00", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                        }
                                                        break;
                                                    case 2:
                                                        // Two decimals typed.
                                                        switch (iNumberOfDecimalsAfterComma)
                                                        {
                                                            case 0:
                                                            case 1:
                                                            case 2:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // Allowances up to 2 leave '12,34' as typed.
                                                                TextGraphics.DrawString(sText + "", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 3:
                                                            default:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '12,34' with three allowed: '12,340'.
                                                                TextGraphics.DrawString(sText + "0", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                        }
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Three or more typed decimals: shown as typed with
                                                        // no suffix.
                                                        TextGraphics.DrawString(sText + "", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                                break;
                                            }
                                    }
                                    break;
                                }
                                    //No comma or dot in textbox
                                else
                                {
                                    // No separator: the separator and zeros are added, with no
                                    // unit.
                                    switch (TypeOfOperatingSystem)
                                    {
                                        case enumTypeOfOperatingSystem.Win32NT:
                                            {
                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // No decimals: the integer part alone, for example
                                                        // '3600'.
                                                        TextGraphics.DrawString(sText + "", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 1:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // One decimal: '3600,0'.
                                                        TextGraphics.DrawString(sText + ",0", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Two decimals: '3600,00'.
                                                        TextGraphics.DrawString(sText + ",00", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Three decimals, or any other count: '3600,000'.
                                                        TextGraphics.DrawString(sText + ",000", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                                break;
                                            }

                                        // Windows CE pads with '.'.
                                        case enumTypeOfOperatingSystem.WinCE:
                                            {
                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // No decimals: the integer part alone.
                                                        TextGraphics.DrawString(sText + "", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;

                                                        break;
                                                    case 1:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // One decimal: '3600.0'.
                                                        TextGraphics.DrawString(sText + ".0", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Two decimals: '3600.00'.
                                                        TextGraphics.DrawString(sText + ".00", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Three decimals, or any other count: '3600.000'.
                                                        TextGraphics.DrawString(sText + ".000", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                                break;
                                            }
                                    }
                                    break;
                                }
                            //**************************************************************************//	




                            //***************************** Enter serial number / scale factor **********************//	
                            case enumTypeOfCalculator.EnterSerialNumber_Calculator:
                            // Serial numbers and scale factors get no placeholder, unit or
                            // separator handling. The text is drawn exactly as typed, so empty
                            // text shows a plain green inset.
                            case enumTypeOfCalculator.EnterScaleFactor:
                                {
                                    // Same inset as the other kinds.
                                    TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                    // sText is drawn alone, with nothing appended.
                                    TextGraphics.DrawString(sText, TextFont, ChosenTextBrush, 1, 1);
                                    TextPictureBox.Image = TextBitmap;
                                }
                                break;




                            // Percents follow the length pattern with '%' appended after the
                            // padding. Empty text gives '0' with the allowed decimals and '%'.
                            case enumTypeOfCalculator.EnterPercentCalculator:
                                //Text is zero
                                if (this.Text.Length == 0)
                                {
                                    switch (TypeOfOperatingSystem)
                                    {
                                        case enumTypeOfOperatingSystem.WinCE:
                                            {
                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // No decimals: '0%'.
                                                        TextGraphics.DrawString(sText + "0%", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 1:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // One decimal: '0.0%'.
                                                        TextGraphics.DrawString(sText + "0.0%", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Two decimals: '0.00%'.
                                                        TextGraphics.DrawString(sText + "0.00%", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Three decimals, or any other count: '0.000%'.
                                                        TextGraphics.DrawString(sText + "0.000%", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                            }
                                            break;

                                        // Win32NT uses ','.
                                        case enumTypeOfOperatingSystem.Win32NT:
                                            {
                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // No decimals: '0%'.
                                                        TextGraphics.DrawString(sText + "0%", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 1:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // One decimal: '0,0%'.
                                                        TextGraphics.DrawString(sText + "0,0%", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Two decimals: '0,00%'.
                                                        TextGraphics.DrawString(sText + "0,00%", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Three decimals, or any other count: '0,000%'.
                                                        TextGraphics.DrawString(sText + "0,000%", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                            }
                                            break;
                                    }
                                    break;

                                }

                                    //Text in text box, if text is comma or a dot
                                else if (CommaOrDotInTextBox())
                                {
                                    //Text contains a comma or a dot, and the decimals
                                    switch (TypeOfOperatingSystem)
                                    {
                                        // Separator typed: zeros are padded before the '%'.
                                        case enumTypeOfOperatingSystem.Win32NT:
                                        case enumTypeOfOperatingSystem.WinCE:
                                            {

                                                // Example: '2,5' has length 3 and its separator at
                                                // index 1, so one decimal has been typed.
                                                switch ((this.Text.Length - iCommaOrDotNumber - 1))
                                                {

                                                    //17.03.2009 If zero decimals after comma. Then there shall not be any comma after the text box. Only for buttons.
                                                    case 0:
                                                        // No decimal typed yet.
                                                        switch (iNumberOfDecimalsAfterComma)
                                                        {
                                                            case 0:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // With none allowed, '2,' is shown as '2,%'.
                                                                TextGraphics.DrawString(sText + "%", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 1:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // One decimal allowed: '2,0%'.
                                                                TextGraphics.DrawString(sText + "0%", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 2:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // Two allowed: '2,00%'.
                                                                TextGraphics.DrawString(sText + "00%", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 3:
                                                            default:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // Three allowed, or any other count: '2,000%'.
                                                                TextGraphics.DrawString(sText + "000%", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                        }
                                                        break;
                                                    case 1:
                                                        // One decimal typed; allowances of 0 and 1 add only
                                                        // '%'.
                                                        switch (iNumberOfDecimalsAfterComma)
                                                        {
                                                            case 0:
                                                            case 1:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                TextGraphics.DrawString(sText + "%", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 2:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '2,5' with two allowed: '2,50%'.
                                                                TextGraphics.DrawString(sText + "0%", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 3:
                                                            default:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '2,5' with three allowed: '2,500%'.
                                                                TextGraphics.DrawString(sText + "00%", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                        }
                                                        break;
                                                    case 2:
                                                        // Two decimals typed.
                                                        switch (iNumberOfDecimalsAfterComma)
                                                        {
                                                            case 0:
                                                            case 1:
                                                            case 2:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // Allowances up to 2 leave '2,55' and add '%'.
                                                                TextGraphics.DrawString(sText + "%", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                            case 3:
                                                            default:
                                                                TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                                // '2,55' with three allowed: '2,550%'.
                                                                TextGraphics.DrawString(sText + "0%", TextFont, ChosenTextBrush, 1, 1);
                                                                TextPictureBox.Image = TextBitmap;
                                                                break;
                                                        }
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Three or more typed decimals: only '%' is added.
                                                        TextGraphics.DrawString(sText + "%", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                                break;
                                            }
                                    }
                                    break;
                                }
                                    //No comma or dot in textbox
                                else
                                {
                                    // No separator: the separator, zeros and '%' follow the
                                    // integer part.
                                    switch (TypeOfOperatingSystem)
                                    {
                                        case enumTypeOfOperatingSystem.Win32NT:
                                            {
                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // No decimals: for example '15%'.
                                                        TextGraphics.DrawString(sText + "%", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 1:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // One decimal: '15,0%'.
                                                        TextGraphics.DrawString(sText + ",0%", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Two decimals: '15,00%'.
                                                        TextGraphics.DrawString(sText + ",00%", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Three decimals, or any other count: '15,000%'.
                                                        TextGraphics.DrawString(sText + ",000%", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                                break;
                                            }

                                        // Windows CE pads with '.'.
                                        case enumTypeOfOperatingSystem.WinCE:
                                            {
                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // No decimals: '15%'.
                                                        TextGraphics.DrawString(sText + "%", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;

                                                        break;
                                                    case 1:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // One decimal: '15.0%'.
                                                        TextGraphics.DrawString(sText + ".0%", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Two decimals: '15.00%'.
                                                        TextGraphics.DrawString(sText + ".00%", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                                                        // Three decimals, or any other count: '15.000%'.
                                                        TextGraphics.DrawString(sText + ".000%", TextFont, ChosenTextBrush, 1, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }
                                            }
                                            break;
                                    }
                                    break;
                                }
                            //**************************************************************************//	

                        }
                        break;

                    }
                // Append mode: the background is cleared to TextBackGroundColor with no green
                // inset. Typed characters are drawn in TextBrush and the placeholder or suffix in
                // grey right after them, so the typed part stands apart from the implied zeros and
                // units.
                case TextPanelMode.NotInFocus:
                    {
                        // Each case clears the bitmap itself. On NotSupportedOS the length, angle,
                        // arc-second and percent cases therefore neither clear nor draw, and the
                        // bitmap keeps its previous frame.
                        switch (TypeOfCalculator)
                        {

                            #region Case Length Calculator - NotInFocus
                            //***** Displaying Lengthdata *******//
                            case enumTypeOfCalculator.EnterLength_Calculator:
                                {
                                    // Empty text or a lone sign counts as nothing typed, so the
                                    // whole placeholder, sign included, is grey. Example: '-' on
                                    // Windows CE with two decimals draws '-0.00' and the unit in
                                    // grey. Longer text is checked for a separator next.
                                    if (this.Text.Length == 0 || (this.Text.Length == 1 && PlussMinusInText()))
                                    {
                                        switch (TypeOfOperatingSystem)
                                        {
                                            case enumTypeOfOperatingSystem.WinCE:
                                                {
                                                    switch (iNumberOfDecimalsAfterComma)
                                                    {
                                                        case 0:
                                                            // Plain Clear, because this mode has no green inset.
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // One grey string: the sign if any, '0' and the
                                                            // unit.
                                                            TextGraphics.DrawString(sText + "0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 1:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // One decimal: '0.0' and the unit in grey.
                                                            TextGraphics.DrawString(sText + "0.0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 2:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // Two decimals: '0.00' and the unit in grey.
                                                            TextGraphics.DrawString(sText + "0.00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 3:
                                                        default:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // Three decimals, or any other count: '0.000' and
                                                            // the unit in grey.
                                                            TextGraphics.DrawString(sText + "0.000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                    }

                                                }
                                                break;


                                            // Win32NT uses ','.
                                            case enumTypeOfOperatingSystem.Win32NT:
                                                {
                                                    switch (iNumberOfDecimalsAfterComma)
                                                    {
                                                        case 0:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // No decimals: '0' and the unit in grey.
                                                            TextGraphics.DrawString(sText + "0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 1:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // One decimal: '0,0' and the unit in grey; a lone
                                                            // '-' gives '-0,0'.
                                                            TextGraphics.DrawString(sText + "0,0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 2:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // Two decimals: '0,00' in grey.
                                                            TextGraphics.DrawString(sText + "0,00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 3:
                                                        default:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // Three decimals, or any other count: '0,000' in
                                                            // grey.
                                                            TextGraphics.DrawString(sText + "0,000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                        //It contains a comma or a dot
                                    else if (CommaOrDotInTextBox())
                                    {
                                        // From here on the drawing has two parts: the typed text
                                        // first, then the grey rest placed at the typed text's
                                        // width.
                                        switch (TypeOfOperatingSystem)
                                        {
                                            case enumTypeOfOperatingSystem.Win32NT:
                                            case enumTypeOfOperatingSystem.WinCE:
                                                {
                                                    // Typed decimals, counted as in replace mode from
                                                    // the stored separator index.
                                                    switch ((this.Text.Length - iCommaOrDotNumber - 1))
                                                    {
                                                        //17.03.2009 If zero decimals after comma. Then there shall not be any comma after the text box. Only for the buttons.
                                                        case 0:
                                                            // Separator typed, but no decimal yet.
                                                            switch (iNumberOfDecimalsAfterComma)
                                                            {
                                                                case 0:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    // The typed part goes in TextBrush at (1, 1).
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // The grey part starts at the measured width of
                                                                    // sText in the same font, so it follows the typed
                                                                    // characters on the same row. Here it is only the
                                                                    // unit, because no decimals are allowed.
                                                                    TextGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 1:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '12,' with one decimal allowed: '12,' in
                                                                    // TextBrush, then '0' and the unit in grey.
                                                                    TextGraphics.DrawString("0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 2:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '12,' with two allowed: grey '00' and the unit.
                                                                    TextGraphics.DrawString("00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 3:
                                                                default:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '12,' with three allowed, or any other count: grey
                                                                    // '000' and the unit.
                                                                    TextGraphics.DrawString("000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                            }
                                                            break;
                                                        case 1:
                                                            // One decimal typed.
                                                            switch (iNumberOfDecimalsAfterComma)
                                                            {
                                                                case 0:
                                                                case 1:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '3,7' with an allowance of 0 or 1: only the unit
                                                                    // is grey.
                                                                    TextGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 2:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '3,7' with two allowed: grey '0' and the unit.
                                                                    TextGraphics.DrawString("0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 3:
                                                                default:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '3,7' with three allowed: grey '00' and the unit.
                                                                    TextGraphics.DrawString("00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                            }
                                                            break;
                                                        case 2:
                                                            // Two decimals typed.
                                                            switch (iNumberOfDecimalsAfterComma)
                                                            {
                                                                case 0:
                                                                case 1:
                                                                case 2:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // No padding for allowances of 0 to 2, only the grey
                                                                    // unit.
                                                                    TextGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 3:
                                                                default:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '3,75' with three allowed: grey '0' and the unit.
                                                                    TextGraphics.DrawString("0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                            }
                                                            break;
                                                        case 3:
                                                        default:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // Three or more typed decimals: only the unit is
                                                            // grey.
                                                            TextGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                    }
                                                    break;
                                                }
                                        }
                                    }
                                        //No comma or dot in textbox
                                    else
                                    {
                                        // No separator: the typed integer part is followed by a
                                        // grey separator, zeros and unit.
                                        switch (TypeOfOperatingSystem)
                                        {
                                            case enumTypeOfOperatingSystem.Win32NT:

                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.Clear(TextBackGroundColor);
                                                        TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                        // '42' with no decimals: '42' as typed and the unit
                                                        // in grey.
                                                        TextGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);

                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 1:
                                                        TextGraphics.Clear(TextBackGroundColor);
                                                        TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                        // '42' with one decimal: grey ',0' and the unit.
                                                        TextGraphics.DrawString(",0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.Clear(TextBackGroundColor);
                                                        TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                        // '42' with two decimals: grey ',00' and the unit.
                                                        TextGraphics.DrawString(",00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.Clear(TextBackGroundColor);
                                                        TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                        // '42' with three decimals, or any other count: grey
                                                        // ',000' and the unit.
                                                        TextGraphics.DrawString(",000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }


                                                break;

                                            // Windows CE: the grey part uses '.'.
                                            case enumTypeOfOperatingSystem.WinCE:
                                                {
                                                    switch (iNumberOfDecimalsAfterComma)
                                                    {
                                                        case 0:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // No decimals: only the unit is grey.
                                                            TextGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 1:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // One decimal: grey '.0' and the unit.
                                                            TextGraphics.DrawString(".0" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 2:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // Two decimals: grey '.00' and the unit.
                                                            TextGraphics.DrawString(".00" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 3:
                                                        default:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // Three decimals, or any other count: grey '.000'
                                                            // and the unit.
                                                            TextGraphics.DrawString(".000" + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                    }
                                                }
                                                break;
                                        }

                                    }
                                    // End of the length case in append mode.
                                    break;
                                }
                            #endregion
                            #region Case Angle Calculator - NotInFocus
                            //***** Displaying Angledata *******//
                            case enumTypeOfCalculator.EnterAngle_Calculator:
                                {
                                    // Angles in append mode use the same split, with the degree
                                    // string in grey. Empty text or a lone sign shows the full
                                    // grey placeholder.
                                    if (this.Text.Length == 0 || (this.Text.Length == 1 && PlussMinusInText()))
                                    {
                                        switch (TypeOfOperatingSystem)
                                        {
                                            case enumTypeOfOperatingSystem.WinCE:
                                                {
                                                    switch (iNumberOfDecimalsAfterComma)
                                                    {
                                                        case 0:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // No decimals: '0' and the degree string in grey.
                                                            TextGraphics.DrawString(sText + "0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 1:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // One decimal: '0.0' in grey.
                                                            TextGraphics.DrawString(sText + "0.0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 2:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // Two decimals: '0.00' in grey.
                                                            TextGraphics.DrawString(sText + "0.00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 3:
                                                        default:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // Three decimals, or any other count: '0.000' in
                                                            // grey.
                                                            TextGraphics.DrawString(sText + "0.000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                    }

                                                }
                                                break;

                                            // Win32NT uses ','.
                                            case enumTypeOfOperatingSystem.Win32NT:
                                                {
                                                    switch (iNumberOfDecimalsAfterComma)
                                                    {
                                                        case 0:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // No decimals: '0' and the degree string in grey.
                                                            TextGraphics.DrawString(sText + "0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 1:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // One decimal: '0,0' in grey.
                                                            TextGraphics.DrawString(sText + "0,0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 2:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // Two decimals: '0,00' in grey.
                                                            TextGraphics.DrawString(sText + "0,00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 3:
                                                        default:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // Three decimals, or any other count: '0,000' in
                                                            // grey.
                                                            TextGraphics.DrawString(sText + "0,000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                        //It contains a comma or a dot
                                    else if (CommaOrDotInTextBox())
                                    {

                                        // Separator typed: the typed part and the grey rest are
                                        // drawn separately.
                                        switch (TypeOfOperatingSystem)
                                        {
                                            case enumTypeOfOperatingSystem.Win32NT:
                                            case enumTypeOfOperatingSystem.WinCE:
                                                {
                                                    // Example: '45,' has length 3 and its separator at
                                                    // index 2, so no decimal has been typed.
                                                    switch ((this.Text.Length - iCommaOrDotNumber - 1))
                                                    {
                                                        //17.03.2009 If zero decimals after comma. Then there shall not be any comma after the text box. Only for the buttons.
                                                        case 0:
                                                            // No decimal typed yet.
                                                            switch (iNumberOfDecimalsAfterComma)
                                                            {
                                                                case 0:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // When no decimals are allowed, only the degree
                                                                    // string is grey.
                                                                    TextGraphics.DrawString(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 1:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '45,' with one allowed: grey '0' and the degree
                                                                    // string.
                                                                    TextGraphics.DrawString("0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 2:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '45,' with two allowed: grey '00' and the degree
                                                                    // string.
                                                                    TextGraphics.DrawString("00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 3:
                                                                default:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '45,' with three allowed: grey '000' and the
                                                                    // degree string.
                                                                    TextGraphics.DrawString("000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                            }
                                                            break;
                                                        case 1:
                                                            // One decimal typed; allowances of 0 and 1 share one
                                                            // case.
                                                            switch (iNumberOfDecimalsAfterComma)
                                                            {
                                                                case 0:
                                                                case 1:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // Only the degree string is grey after '45,5'.
                                                                    TextGraphics.DrawString(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 2:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '45,5' with two allowed: grey '0' and the degree
                                                                    // string.
                                                                    TextGraphics.DrawString("0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 3:
                                                                default:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '45,5' with three allowed: grey '00' and the
                                                                    // degree string.
                                                                    TextGraphics.DrawString("00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                            }
                                                            break;
                                                        case 2:
                                                            // Two decimals typed.
                                                            switch (iNumberOfDecimalsAfterComma)
                                                            {
                                                                case 0:
                                                                case 1:
                                                                case 2:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // Allowances up to 2: only the degree string is
                                                                    // grey.
                                                                    TextGraphics.DrawString(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 3:
                                                                default:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '45,25' with three allowed: grey '0' and the
                                                                    // degree string.
                                                                    TextGraphics.DrawString("0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                            }
                                                            break;
                                                        case 3:
                                                        default:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // Three or more typed decimals: only the degree
                                                            // string is grey.
                                                            TextGraphics.DrawString(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                    }
                                                    break;
                                                }
                                        }
                                    }
                                        //No comma or dot in textbox
                                    else
                                    {
                                        // No separator: a grey separator, zeros and degree string
                                        // follow the integer part.
                                        switch (TypeOfOperatingSystem)
                                        {
                                            case enumTypeOfOperatingSystem.Win32NT:

                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.Clear(TextBackGroundColor);
                                                        TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                        // '90' with no decimals: only the degree string is
                                                        // grey.
                                                        TextGraphics.DrawString(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);

                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 1:
                                                        TextGraphics.Clear(TextBackGroundColor);
                                                        TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                        // One decimal: grey ',0' and the degree string.
                                                        TextGraphics.DrawString(",0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.Clear(TextBackGroundColor);
                                                        TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                        // Two decimals: grey ',00' and the degree string.
                                                        TextGraphics.DrawString(",00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.Clear(TextBackGroundColor);
                                                        TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                        // Three decimals, or any other count: grey ',000'
                                                        // and the degree string.
                                                        TextGraphics.DrawString(",000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }


                                                break;

                                            // Windows CE uses '.'.
                                            case enumTypeOfOperatingSystem.WinCE:
                                                {
                                                    switch (iNumberOfDecimalsAfterComma)
                                                    {
                                                        case 0:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // No decimals: only the degree string is grey.
                                                            TextGraphics.DrawString(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 1:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // One decimal: grey '.0' and the degree string.
                                                            TextGraphics.DrawString(".0" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 2:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // Two decimals: grey '.00' and the degree string.
                                                            TextGraphics.DrawString(".00" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 3:
                                                        default:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // Three decimals, or any other count: grey '.000'
                                                            // and the degree string.
                                                            TextGraphics.DrawString(".000" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                    // End of the angle case in append mode.
                                    break;
                                }
                            #endregion
                            #region Case Enter Arch Second Calculator - NotInFocus
                            //***** Displaying arc second data *******//
                            case enumTypeOfCalculator.EnterArcSecondCalculator:
                                {
                                    // Arc seconds in append mode: a grey placeholder with no unit.
                                    // Empty text or a lone sign shows only grey zeros.
                                    if (this.Text.Length == 0 || (this.Text.Length == 1 && PlussMinusInText()))
                                    {
                                        switch (TypeOfOperatingSystem)
                                        {
                                            case enumTypeOfOperatingSystem.WinCE:
                                                {
                                                    switch (iNumberOfDecimalsAfterComma)
                                                    {
                                                        case 0:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // No decimals: a grey '0'.
                                                            TextGraphics.DrawString(sText + "0", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 1:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // One decimal: a grey '0.0'.
                                                            TextGraphics.DrawString(sText + "0.0", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 2:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // Two decimals: a grey '0.00'.
                                                            TextGraphics.DrawString(sText + "0.00", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 3:
                                                        default:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // Three decimals, or any other count: a grey
                                                            // '0.000'.
                                                            TextGraphics.DrawString(sText + "0.000", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                    }

                                                }
                                                break;

                                            // Win32NT uses ','.
                                            case enumTypeOfOperatingSystem.Win32NT:
                                                {
                                                    switch (iNumberOfDecimalsAfterComma)
                                                    {
                                                        case 0:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // No decimals: a grey '0'.
                                                            TextGraphics.DrawString(sText + "0", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 1:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // One decimal: a grey '0,0'.
                                                            TextGraphics.DrawString(sText + "0,0", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 2:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // Two decimals: a grey '0,00'.
                                                            TextGraphics.DrawString(sText + "0,00", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 3:
                                                        default:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // Three decimals, or any other count: a grey
                                                            // '0,000'.
                                                            TextGraphics.DrawString(sText + "0,000", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                        //It contains a comma or a dot
                                    else if (CommaOrDotInTextBox())
                                    {

                                        // Separator typed: the typed part is followed by grey
                                        // zeros only.
                                        switch (TypeOfOperatingSystem)
                                        {
                                            case enumTypeOfOperatingSystem.Win32NT:
                                            case enumTypeOfOperatingSystem.WinCE:
                                                {
                                                    // Example: '12,3' has length 4 and its separator at
                                                    // index 2, so one decimal has been typed.
                                                    switch ((this.Text.Length - iCommaOrDotNumber - 1))
                                                    {
                                                        //17.03.2009 If zero decimals after comma. Then there shall not be any comma after the text box. Only for the buttons.
                                                        case 0:
                                                            // No decimal typed yet.
                                                            switch (iNumberOfDecimalsAfterComma)
                                                            {
                                                                case 0:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    // Concatenating "" draws the typed text unchanged.
                                                                    TextGraphics.DrawString(sText + "", TextFont, TextBrush, 1, 1);
                                                                    // Drawing an empty string paints nothing, so only
                                                                    // the typed text shows when no decimals are allowed.
                                                                    TextGraphics.DrawString("", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 1:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '12,' with one allowed: a grey '0'.
                                                                    TextGraphics.DrawString("0", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 2:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '12,' with two allowed: a grey '00'.
                                                                    TextGraphics.DrawString("00", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 3:
                                                                default:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '12,' with three allowed: a grey '000'.
                                                                    TextGraphics.DrawString("000", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                            }
                                                            break;
                                                        case 1:
                                                            // One decimal typed.
                                                            switch (iNumberOfDecimalsAfterComma)
                                                            {
                                                                case 0:
                                                                case 1:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText + "", TextFont, TextBrush, 1, 1);
                                                                    // The grey part is empty for allowances of 0 or 1.
                                                                    TextGraphics.DrawString("", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 2:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '12,3' with two allowed: a grey '0'.
                                                                    TextGraphics.DrawString("0", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 3:
                                                                default:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '12,3' with three allowed: a grey '00'.
                                                                    TextGraphics.DrawString("00", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                            }
                                                            break;
                                                        case 2:
                                                            // Two decimals typed.
                                                            switch (iNumberOfDecimalsAfterComma)
                                                            {
                                                                case 0:
                                                                case 1:
                                                                case 2:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText + "", TextFont, TextBrush, 1, 1);
                                                                    // The grey part is empty for allowances up to 2.
                                                                    TextGraphics.DrawString("", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 3:
                                                                default:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '12,34' with three allowed: a grey '0'.
                                                                    TextGraphics.DrawString("0", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                            }
                                                            break;
                                                        case 3:
                                                        default:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // Three or more typed decimals: the grey part is
                                                            // empty.
                                                            TextGraphics.DrawString("", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                    }
                                                    break;
                                                }
                                        }
                                    }
                                        //No comma or dot in textbox
                                    else
                                    {
                                        // No separator: the grey separator and zeros follow the
                                        // integer part, with no unit.
                                        switch (TypeOfOperatingSystem)
                                        {
                                            case enumTypeOfOperatingSystem.Win32NT:

                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.Clear(TextBackGroundColor);
                                                        TextGraphics.DrawString(sText + "", TextFont, TextBrush, 1, 1);
                                                        // No decimals: nothing grey is drawn after the
                                                        // integer part.
                                                        TextGraphics.DrawString("", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);

                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 1:
                                                        TextGraphics.Clear(TextBackGroundColor);
                                                        TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                        // One decimal: a grey ',0'.
                                                        TextGraphics.DrawString(",0", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.Clear(TextBackGroundColor);
                                                        TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                        // Two decimals: a grey ',00'.
                                                        TextGraphics.DrawString(",00", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.Clear(TextBackGroundColor);
                                                        TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                        // Three decimals, or any other count: a grey ',000'.
                                                        TextGraphics.DrawString(",000", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }


                                                break;

                                            // Windows CE uses '.'.
                                            case enumTypeOfOperatingSystem.WinCE:
                                                {
                                                    switch (iNumberOfDecimalsAfterComma)
                                                    {
                                                        case 0:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // No decimals: nothing grey is drawn.
                                                            TextGraphics.DrawString("", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 1:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // One decimal: a grey '.0'.
                                                            TextGraphics.DrawString(".0", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 2:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // Two decimals: a grey '.00'.
                                                            TextGraphics.DrawString(".00", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 3:
                                                        default:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // Three decimals, or any other count: a grey '.000'.
                                                            TextGraphics.DrawString(".000", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                    }
                                                    break;
                                                }
                                        }

                                    }
                                    // End of the arc-second case in append mode.
                                    break;
                                }
                            #endregion
                            #region Enter Serial Number/Enter Scale factor - NotInFocus
                            //***** Displaying serial number or scale factor *******//
                            case enumTypeOfCalculator.EnterSerialNumber_Calculator:
                            // Serial numbers and scale factors: the typed text alone in TextBrush,
                            // with no grey part. An empty value leaves a blank label.
                            case enumTypeOfCalculator.EnterScaleFactor:
                                {
                                    TextGraphics.Clear(TextBackGroundColor);
                                    // This case has no platform switch, so it also draws on
                                    // NotSupportedOS.
                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                    TextPictureBox.Image = TextBitmap;

                                    break;
                                }
                            #endregion

                            #region Case Percent Calculator - NotInFocus
                            //***** Displaying PercentData *******//
                            case enumTypeOfCalculator.EnterPercentCalculator:
                                {
                                    // Percents in append mode: a grey placeholder followed by '%'.
                                    // Empty text or a lone sign is entirely grey.
                                    if (this.Text.Length == 0 || (this.Text.Length == 1 && PlussMinusInText()))
                                    {
                                        switch (TypeOfOperatingSystem)
                                        {
                                            case enumTypeOfOperatingSystem.WinCE:
                                                {
                                                    switch (iNumberOfDecimalsAfterComma)
                                                    {
                                                        case 0:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // No decimals: a grey '0%'.
                                                            TextGraphics.DrawString(sText + "0%", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 1:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // One decimal: a grey '0.0%'.
                                                            TextGraphics.DrawString(sText + "0.0%", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 2:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // Two decimals: a grey '0.00%'.
                                                            TextGraphics.DrawString(sText + "0.00%", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 3:
                                                        default:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // Three decimals, or any other count: a grey
                                                            // '0.000%'.
                                                            TextGraphics.DrawString(sText + "0.000%", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                    }

                                                }
                                                break;

                                            // Win32NT uses ','.
                                            case enumTypeOfOperatingSystem.Win32NT:
                                                {
                                                    switch (iNumberOfDecimalsAfterComma)
                                                    {
                                                        case 0:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // No decimals: a grey '0%'.
                                                            TextGraphics.DrawString(sText + "0%", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 1:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // One decimal: a grey '0,0%'.
                                                            TextGraphics.DrawString(sText + "0,0%", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 2:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // Two decimals: a grey '0,00%'.
                                                            TextGraphics.DrawString(sText + "0,00%", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 3:
                                                        default:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            // Three decimals, or any other count: a grey
                                                            // '0,000%'.
                                                            TextGraphics.DrawString(sText + "0,000%", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                    }
                                                }
                                                break;
                                        }

                                    }
                                        //It contains a comma or a dot
                                    else if (CommaOrDotInTextBox())
                                    {
                                        // Separator typed: grey zeros and '%' follow the typed
                                        // part.
                                        switch (TypeOfOperatingSystem)
                                        {
                                            case enumTypeOfOperatingSystem.Win32NT:
                                            case enumTypeOfOperatingSystem.WinCE:
                                                {
                                                    // Example: '2,' has length 2 and its separator at
                                                    // index 1, so no decimal has been typed.
                                                    switch ((this.Text.Length - iCommaOrDotNumber - 1))
                                                    {
                                                        //17.03.2009 If zero decimals after comma. Then there shall not be any comma after the text box. Only for the buttons.
                                                        case 0:
                                                            // No decimal typed yet.
                                                            switch (iNumberOfDecimalsAfterComma)
                                                            {
                                                                case 0:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // With none allowed, only '%' is grey.
                                                                    TextGraphics.DrawString("%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 1:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '2,' with one allowed: a grey '0%'.
                                                                    TextGraphics.DrawString("0%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 2:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '2,' with two allowed: a grey '00%'.
                                                                    TextGraphics.DrawString("00%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 3:
                                                                default:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '2,' with three allowed: a grey '000%'.
                                                                    TextGraphics.DrawString("000%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                            }
                                                            break;
                                                        case 1:
                                                            // One decimal typed.
                                                            switch (iNumberOfDecimalsAfterComma)
                                                            {
                                                                case 0:
                                                                case 1:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // Allowances of 0 or 1: only '%' is grey.
                                                                    TextGraphics.DrawString("%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 2:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '2,5' with two allowed: a grey '0%'.
                                                                    TextGraphics.DrawString("0%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 3:
                                                                default:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '2,5' with three allowed: a grey '00%'.
                                                                    TextGraphics.DrawString("00%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                            }
                                                            break;
                                                        case 2:
                                                            // Two decimals typed.
                                                            switch (iNumberOfDecimalsAfterComma)
                                                            {
                                                                case 0:
                                                                case 1:
                                                                case 2:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // Allowances up to 2: only '%' is grey.
                                                                    TextGraphics.DrawString("%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                                case 3:
                                                                default:
                                                                    TextGraphics.Clear(TextBackGroundColor);
                                                                    TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                                    // '2,55' with three allowed: a grey '0%'.
                                                                    TextGraphics.DrawString("0%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                                    TextPictureBox.Image = TextBitmap;
                                                                    break;
                                                            }
                                                            break;
                                                        case 3:
                                                        default:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // Three or more typed decimals: only '%' is grey.
                                                            TextGraphics.DrawString("%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                    }
                                                    break;
                                                }
                                        }
                                    }
                                        //No comma or dot in textbox
                                    else
                                    {
                                        // No separator: a grey separator, zeros and '%' follow the
                                        // integer part.
                                        switch (TypeOfOperatingSystem)
                                        {
                                            case enumTypeOfOperatingSystem.Win32NT:

                                                switch (iNumberOfDecimalsAfterComma)
                                                {
                                                    case 0:
                                                        TextGraphics.Clear(TextBackGroundColor);
                                                        TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                        // '15' with no decimals: a grey '%'.
                                                        TextGraphics.DrawString("%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 1:
                                                        TextGraphics.Clear(TextBackGroundColor);
                                                        TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                        // One decimal: a grey ',0%'.
                                                        TextGraphics.DrawString(",0%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 2:
                                                        TextGraphics.Clear(TextBackGroundColor);
                                                        TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                        // Two decimals: a grey ',00%'.
                                                        TextGraphics.DrawString(",00%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                    case 3:
                                                    default:
                                                        TextGraphics.Clear(TextBackGroundColor);
                                                        TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                        // Three decimals, or any other count: a grey
                                                        // ',000%'.
                                                        TextGraphics.DrawString(",000%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                        TextPictureBox.Image = TextBitmap;
                                                        break;
                                                }


                                                break;

                                            // Windows CE uses '.'.
                                            case enumTypeOfOperatingSystem.WinCE:
                                                {
                                                    switch (iNumberOfDecimalsAfterComma)
                                                    {
                                                        case 0:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // No decimals: a grey '%'.
                                                            TextGraphics.DrawString("%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 1:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // One decimal: a grey '.0%'.
                                                            TextGraphics.DrawString(".0%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 2:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // Two decimals: a grey '.00%'.
                                                            TextGraphics.DrawString(".00%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                        case 3:
                                                        default:
                                                            TextGraphics.Clear(TextBackGroundColor);
                                                            TextGraphics.DrawString(sText, TextFont, TextBrush, 1, 1);
                                                            // Three decimals, or any other count: a grey
                                                            // '.000%'.
                                                            TextGraphics.DrawString(".000%", TextFont, TextDisplayedNotWrittenBrush, TextGraphics.MeasureString(sText, TextFont).Width, 1);
                                                            TextPictureBox.Image = TextBitmap;
                                                            break;
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                    break;
                                }
                            #endregion


                        }

                        break;
                    }
            }
        }

        #endregion

        #region MethodsAndVariablesRegardingText

        /// <summary>
        /// Determines which type of operating system this application is running on
        /// </summary>
        /// <returns></returns>
        private enumTypeOfOperatingSystem DeterminTypeOfOperatingSystem()
        {
            // Maps Environment.OSVersion.Platform to the two supported platforms. Besides
            // returning the result it also writes TypeOfOperatingSystem, which the constructors
            // then assign again with the same value. Any platform other than WinCE and Win32NT,
            // Unix included, becomes NotSupportedOS. Under NotSupportedOS the separator button and
            // RemoveSign do nothing, and only serial and scale input is drawn with text.
            switch (System.Environment.OSVersion.Platform)
            {
                // Windows CE: '.' is used by the drawing, the separator button and RemoveSign.
                case System.PlatformID.WinCE:
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.WinCE;
                    break;
                // Windows NT family: ',' is used instead.
                case System.PlatformID.Win32NT:
                    TypeOfOperatingSystem = enumTypeOfOperatingSystem.Win32NT;
                    break;
                // Older Windows platforms are treated like any unknown platform.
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

            // The same value is stored in the field above and returned.
            return TypeOfOperatingSystem;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Creates the label: a bitmap, its Graphics, a picture box on the host form, the font and
        /// the brushes, then an empty Text that performs the first draw. The brushes and font must
        /// exist before that last step, because the setter's DrawTextLabel uses them.
        /// </summary>
        private void LabelSettings()
        {
            Size bitmapSize = new Size();
            // The new Size is replaced at once by the helper's result for the host form, and both
            // the bitmap and the picture box take that size.
            bitmapSize = mainMenuForm.gmc.calculatorMet.TextBitmapSize(callingWindowsForm);

            TextBitmap = new Bitmap(bitmapSize.Width, bitmapSize.Height);

            // Stays bound to this bitmap for the object's lifetime; Dispose releases it.
            TextGraphics = Graphics.FromImage(TextBitmap);

            TextPictureBox = new PictureBox();
            // Added to the host form at once, so the form's Controls already hold it before it is
            // sized and placed.
            callingWindowsForm.Controls.Add(TextPictureBox);

            // The box matches the bitmap, so the whole drawn label fits in the box.
            TextPictureBox.Size = TextBitmap.Size;

            // Brings the box to the front of the form's z-order at the time it is created.
            TextPictureBox.BringToFront();
            // Same point as CalculatorPanelLocation, asked for again with the same form and sign
            // flag.
            TextPictureBox.Location = mainMenuForm.gmc.calculatorMet.CalcPanelLocation(callingWindowsForm, bWithPlussMinus);
            // Each mouse release over the label toggles between replace and append mode.
            TextPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(TextPictureBox_MouseUp);

            // FontClass.Font_Regular_40f passed through SizeAndLocationClass.AdjustToScreenSize;
            // this one font serves both drawing and measuring.
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_40f);
            // Typed characters in append mode use the foreground color from graphicParameters.
            TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
            // Background for Clear, also taken from graphicParameters.
            TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;

            // White text on the green ChosenBackGroundBrush for a selected value.
            ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            // A fixed mid-grey, not taken from graphicParameters, for implied zeros, units and
            // empty placeholders.
            TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(162, 162, 162));
            // Green fill for the replace-mode inset.
            ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);

            // Must come last, because the setter's DrawTextLabel uses the bitmap, Graphics, font
            // and brushes created above. The mode still holds its default, InFocus, so a length
            // keypad first shows a green inset with '0', the allowed decimals and the unit. No
            // TextChanged handler can be attached yet during construction.
            this.Text = "";
        }


        /// <summary>
        /// TextBox has been clicked. Change textpanel mode for the text.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Each click flips between replace and append mode, so the shown value can be selected
            // to overwrite it, or kept to continue typing. Only the style changes; the text itself
            // is not touched.
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    break;
                case TextPanelMode.NotInFocus:
                    textPanelModeEnum = TextPanelMode.InFocus;
                    break;
                default:
                    break;
            }

            // Changing the mode alone does not repaint, so the label is redrawn here in the new
            // style.
            DrawTextLabel();
        }

        /// <summary>
        /// Creates each keypad button through gmc.buttonMet.CalculatorButton and subscribes its
        /// Pressed handler. A button already in the host form's Controls is neither created again
        /// nor subscribed a second time. Sign buttons exist only when bWithPlussMinus is set, and
        /// the separator button exists for every type except serial numbers and is hidden when no
        /// decimals are allowed.
        /// </summary>
        private void ButtonSettings()
        {
            //Create number button 1.
            if (!callingWindowsForm.Controls.Contains(OneButton))
            {
                // Each button is made by the same helper from the host form, the sign flag and its
                // CalculatorButtonType, and is then wired to its own handler.
                OneButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.One);
                // Subscribe to the Pressed event.
                OneButton.Pressed += new System.EventHandler(OneButton_Pressed);
            }
            //Create number button 2.
            if (!callingWindowsForm.Controls.Contains(TwoButton))
            {
                // Button two follows the same pattern; TwoButton_Pressed replaces or appends '2'.
                TwoButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Two);
                // Subscribe to the Pressed event.
                TwoButton.Pressed += new System.EventHandler(TwoButton_Pressed);
            }
            //Create number button 3.
            if (!callingWindowsForm.Controls.Contains(ThreeButton))
            {
                ThreeButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Three);
                // Subscribe to the Pressed event.
                ThreeButton.Pressed += new System.EventHandler(ThreeButton_Pressed);
            }
            //Create number button 4.
            if (!callingWindowsForm.Controls.Contains(FourButton))
            {
                FourButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Four);
                // Subscribe to the Pressed event.
                FourButton.Pressed += new System.EventHandler(FourButton_Pressed);

            }
            //Create number button 5.
            if (!callingWindowsForm.Controls.Contains(FiveButton))
            {
                FiveButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Five);
                // Subscribe to the Pressed event.
                FiveButton.Pressed += new System.EventHandler(FiveButton_Pressed);
            }
            //Create number button 6.
            if (!callingWindowsForm.Controls.Contains(SixButton))
            {
                SixButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Six);
                // Subscribe to the Pressed event.
                SixButton.Pressed += new System.EventHandler(SixButton_Pressed);
            }
            //Create plus-button (only if calculator uses plus and minus)
            if (bWithPlussMinus)
            {
                // The plus button is made only when signs are allowed; otherwise PlussButton stays
                // null.
                if (!callingWindowsForm.Controls.Contains(PlussButton))
                {
                    PlussButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Pluss);
                    // Subscribe to the Pressed event.
                    PlussButton.Pressed += new System.EventHandler(PlussButton_Pressed);
                }
            }
            //Create number button 7.
            if (!callingWindowsForm.Controls.Contains(SevenButton))
            {
                SevenButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Seven);
                // Subscribe to the Pressed event.
                SevenButton.Pressed += new System.EventHandler(SevenButton_Pressed);

            }
            //Create number button 8.
            if (!callingWindowsForm.Controls.Contains(EightButton))
            {
                EightButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Eight);
                // Subscribe to the Pressed event.
                EightButton.Pressed += new System.EventHandler(EightButton_Pressed);
            }
            //Create number button 9.
            if (!callingWindowsForm.Controls.Contains(NineButton))
            {
                NineButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Nine);
                // Subscribe to the Pressed event.
                NineButton.Pressed += new System.EventHandler(NineButton_Pressed);
            }
            //Create minus-button if calculator uses plus and minus
            if (bWithPlussMinus)
            {
                // The minus button is likewise made only when signs are allowed.
                if (!callingWindowsForm.Controls.Contains(MinusButton))
                {
                    MinusButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Minus);
                    // Subscribe to the Pressed event.
                    MinusButton.Pressed += new System.EventHandler(MinusButton_Pressed);
                }
            }
            //Create number button 0.
            if (!callingWindowsForm.Controls.Contains(ZeroButton))
            {
                ZeroButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Zero);
                // Subscribe to the Pressed event.
                ZeroButton.Pressed += new System.EventHandler(ZeroButton_Pressed);
            }
            //Create comma or dot button
            if (!callingWindowsForm.Controls.Contains(CommaButton))
            {
                // Every type except serial numbers gets a separator button.
                switch (TypeOfCalculator)
                {
                    case enumTypeOfCalculator.EnterLength_Calculator:
                        case enumTypeOfCalculator.EnterAngle_Calculator:
                        case enumTypeOfCalculator.EnterPercentCalculator:
                        case enumTypeOfCalculator.EnterScaleFactor:
                        case enumTypeOfCalculator.EnterArcSecondCalculator:
                            {
                                // The separator button goes through the same helper, with the
                                // Comma type.
                                CommaButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.Comma);
                                break;
                            }

                    // EnterSerialNumber_Calculator falls here, so CommaButton stays null and gets
                    // no handler.
                    default:
                        break;

                }
                // Needed for the serial-number case, where no separator button was made.
                if (CommaButton != null)
                {
                    CommaButton.Pressed += new System.EventHandler(CommaButton_Pressed);
                }
            }

            // The button is hidden rather than left out, so it still exists and stays subscribed.
            // An allowance of 0 or a negative one hides it.
            if (iNumberOfDecimalsAfterComma < 1 && CommaButton != null)
            {
                CommaButton.Visible = false;
            }


            //Create 'back space'-butoon
            if (!callingWindowsForm.Controls.Contains(BackSpaceButton))
            {
                // Every keypad type has a backspace button.
                BackSpaceButton = mainMenuForm.gmc.buttonMet.CalculatorButton(callingWindowsForm, bWithPlussMinus, ButtonSettingsMethods.CalculatorButtonType.BackSpace);
                // Subscribe to the Pressed event.
                BackSpaceButton.Pressed += new System.EventHandler(BackSpaceButton_Pressed);
            }
        }

        /// <summary>
        /// Adds the platform separator. In replace mode it starts a fresh '0.' or '0,'. In append
        /// mode it adds one only if no separator is present and the integer part fits, and it
        /// writes a leading zero when nothing, or only a sign, has been typed.
        /// </summary>
        private void CommaButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {
                        // The mode switches before Text is set, so the setter's redraw already
                        // uses append style. On NotSupportedOS neither branch runs and the mode
                        // stays as it was.
                        if (TypeOfOperatingSystem == enumTypeOfOperatingSystem.WinCE)
                        {
                            textPanelModeEnum = TextPanelMode.NotInFocus;
                            // Starting with '0.' keeps the separator from being the first
                            // character.
                            Text = "0.";
                        }
                        else if (TypeOfOperatingSystem == enumTypeOfOperatingSystem.Win32NT)
                        {
                            textPanelModeEnum = TextPanelMode.NotInFocus;
                            // Starting with '0,' keeps the separator from being the first
                            // character.
                            Text = "0,";
                        }
                    }
                    break;
                case TextPanelMode.NotInFocus:
                    {
                        // With a sign present, the sign takes up one character of the allowance.
                        if (PlussMinusInText())
                        {
                            // The length must be below the field value plus 2: one for the sign
                            // and one for the separator itself. Example with a field of 3: '-123'
                            // has length 4, and 4 < 5, so it becomes '-123,'. A second press is
                            // refused because a separator is then found.
                            if ((Text.Length < (iMaxAllowableCharactersBeforeComma + 2)) && CommaOrDotInTextBox() == false)
                            {
                                // Only the sign has been typed: a zero is inserted before the
                                // separator. The result always begins with '-', whatever sign
                                // character was there.
                                if (Text.Length == 1)
                                {
                                    if (TypeOfOperatingSystem == enumTypeOfOperatingSystem.WinCE)
                                        Text = "-0.";
                                    else if (TypeOfOperatingSystem == enumTypeOfOperatingSystem.Win32NT)
                                        Text = "-0,";
                                }
                                else
                                {
                                    // Digits follow the sign, so the separator is simply appended,
                                    // for example '-12' becomes '-12.' on Windows CE.
                                    if (TypeOfOperatingSystem == enumTypeOfOperatingSystem.WinCE)
                                        Text = Text + ".";
                                    else if (TypeOfOperatingSystem == enumTypeOfOperatingSystem.Win32NT)
                                        Text = Text + ",";
                                }
                            }
                        }
                        else if (Text.Length < (iMaxAllowableCharactersBeforeComma + 1) && CommaOrDotInTextBox() == false)
                        {
                            // Without a sign the bound is the field value plus 1. With a field of
                            // 3, '123' (length 3 < 4) becomes '123,'. Empty text gets '0,' or '0.'
                            // so the separator is never first.
                            if (Text == "")
                            {
                                if (TypeOfOperatingSystem == enumTypeOfOperatingSystem.WinCE)
                                    Text = "0.";
                                else if (TypeOfOperatingSystem == enumTypeOfOperatingSystem.Win32NT)
                                    Text = "0,";
                            }
                            else
                            {
                                // Appends the platform separator to the typed digits.
                                if (TypeOfOperatingSystem == enumTypeOfOperatingSystem.WinCE)
                                    Text = Text + ".";
                                else if (TypeOfOperatingSystem == enumTypeOfOperatingSystem.Win32NT)
                                    Text = Text + ",";
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// In replace mode, backspace clears the whole value and switches to append mode. In append
        /// mode it deletes through RemoveSign, but a lone sign is kept, because with a sign present
        /// the length must exceed 1. Example: '-5' becomes '-', and a further press leaves '-'.
        /// </summary>
        private void BackSpaceButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {
                        // The mode changes before the text, so the cleared label is drawn in
                        // append style with a grey placeholder.
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        Text = "";
                    }
                    break;
                case TextPanelMode.NotInFocus:
                    {
                        if (PlussMinusInText())
                        {
                            // A lone sign has length 1 and is not removed here; the plus button
                            // removes it.
                            if (Text.Length > 1)
                            {
                                RemoveSign();
                            }
                        }
                        else
                        {
                            // Empty text is handled inside RemoveSign, which does nothing at
                            // length 0.
                            RemoveSign();
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Makes the value negative, but it does not toggle: pressing minus on '-12' leaves '-12'.
        /// In both modes the event is raised before the text changes.
        /// </summary>
        private void MinusButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {
                        // Raised before the value is replaced by '-'.
                        if (MinusButtonPressed != null)
                        {
                            MinusButtonPressed(this, System.EventArgs.Empty);
                        }
                        // The selected value is discarded; only '-' remains and typing continues
                        // after it.
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        Text = "-";
                    }
                    break;
                case TextPanelMode.NotInFocus:
                    {
                        if (MinusButtonPressed != null)
                        {
                            MinusButtonPressed(this, System.EventArgs.Empty);
                        }
                        // A sign already present is overwritten rather than doubled.
                        if (PlussMinusInText())
                        {
                            // Rebuilds the string from index 1 on, putting '-' in place of the
                            // first character. The handlers in this class only ever put a sign at
                            // index 0, so '+12' would become '-12' and '-12' stays '-12'.
                            string sNewText = "-";
                            for (int i = 1; i < Text.Length; i++)
                            {
                                sNewText += Text.Substring(i, 1);
                            }
                            Text = sNewText;
                        }
                        else
                        {
                            // No sign yet, so one is prefixed: '12,5' becomes '-12,5'. No length
                            // check is made; the extra character is covered by the one OKToWrite
                            // adds to its limit while a sign is present.
                            Text = "-" + Text;
                        }
                    }
                    break;
            }

        }
        /// <summary>
        /// Makes the value positive by dropping the sign; a '+' character is never written. In
        /// replace mode it clears the value and switches to append mode.
        /// </summary>
        private void PlussButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {
                        // Raised before the text is cleared.
                        if (PlussButtonPressed != null)
                        {
                            PlussButtonPressed(this, System.EventArgs.Empty);
                        }
                        // Mode first, so the cleared label is drawn in append style.
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        Text = "";
                    }
                    break;
                case TextPanelMode.NotInFocus:
                    {
                        if (PlussButtonPressed != null)
                        {
                            PlussButtonPressed(this, System.EventArgs.Empty);
                        }
                        // A sign is present and is removed.
                        if (PlussMinusInText())
                        {
                            // Copies every character after index 0: '-12,5' becomes '12,5'.
                            string sNewText = "";
                            for (int i = 1; i < Text.Length; i++)
                            {
                                sNewText += Text.Substring(i, 1);
                            }
                            Text = sNewText;
                        }

                        else
                        {
                            // Appending an empty string writes back the same text, so TextChanged
                            // still fires and the label is redrawn.
                            Text = Text + "";
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// All digit handlers follow one pattern. In replace mode the digit becomes the whole value
        /// and the mode switches to append. In append mode the digit is added only when OKToWrite
        /// says one more character fits. Leading zeros are not removed, so 0 then 5 gives '05'.
        /// </summary>
        private void ZeroButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {
                        // Mode first, so the redraw of '0' already uses append style.
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        Text = "0";
                    }
                    break;
                case TextPanelMode.NotInFocus:
                    // OKToWrite judges the text before the digit is added; true means the text can
                    // grow by one character and stay within its limits.
                    if (OKToWrite())
                    {
                        // With two decimals allowed, '1,2' (separator at 1, cap 1 + 1 + 2 = 4,
                        // length 3) becomes '1,20', and '1,20' then refuses further digits.
                        Text = Text + "0";
                    }
                    break;
            }

        }
        /// <summary>
        /// Same pattern as the zero button, for '9'.
        /// </summary>
        private void NineButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        // No OKToWrite call is made here, because the whole value is replaced by
                        // this one digit.
                        Text = "9";
                    }
                    break;
                case TextPanelMode.NotInFocus:
                    // In append mode the nine is checked like every other digit.
                    if (OKToWrite())
                    {
                        // With a length limit of 3 and no sign, '12' (length 2 < 3) becomes '129',
                        // after which the integer part is full.
                        Text = Text + "9";
                    }
                    break;

            }
        }
        /// <summary>
        /// Same pattern, for '8'.
        /// </summary>
        private void EightButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        // A selected '-12' becomes '8'; the sign is not kept in replace mode.
                        Text = "8";
                    }
                    break;
                case TextPanelMode.NotInFocus:
                    // The check counts the sign as one extra character.
                    if (OKToWrite())
                    {
                        // '-12,5' with three decimals allowed has its separator at 3, so the cap
                        // is 3 + 1 + 3 = 7. Length 5 < 7, so the result is '-12,58'.
                        Text = Text + "8";
                    }
                    break;
            }
        }
        /// <summary>
        /// Same pattern, for '7'.
        /// </summary>
        private void SevenButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        // In replace mode a selected '3,5' becomes '7'.
                        Text = "7";
                    }
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                    {
                        // Serial keypad: '1234567' (7 < 8) becomes '12345677', and a ninth digit
                        // is refused.
                        Text = Text + "7";
                    }
                    break;

            }

        }
        /// <summary>
        /// Same pattern, for '6'.
        /// </summary>
        private void SixButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        // Mode first, so '6' is drawn in append style with its grey suffix.
                        Text = "6";
                    }
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                    {
                        // Angle with sign and an angle limit of 3: '-12' has length 3 < 4, so it
                        // becomes '-126'.
                        Text = Text + "6";
                    }
                    break;

            }

        }
        /// <summary>
        /// Same pattern, for '5'.
        /// </summary>
        private void FiveButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        // Replaces whatever was selected, including a value set by a caller.
                        Text = "5";
                    }
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                    {
                        // Scale code 9 (limit 3, no sign): '12' becomes '125', and the next digit
                        // is refused until a separator is added.
                        Text = Text + "5";
                    }
                    break;

            }

        }
        /// <summary>
        /// Same pattern, for '4'.
        /// </summary>
        private void FourButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        // Mode first, so the single '4' gets the append-style drawing.
                        Text = "4";
                    }
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                    {
                        // Percent with one decimal allowed: '12,' has its separator at 2 and a cap
                        // of 4, so at length 3 it becomes '12,4' and is then full.
                        Text = Text + "4";
                    }
                    break;
            }
        }
        /// <summary>
        /// Same pattern, for '3'.
        /// </summary>
        private void ThreeButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        // The selected value, whatever its length, is replaced by '3'.
                        Text = "3";
                    }
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                    {
                        // Arc seconds, code 7, with a sign: '-1234567' has length 8 < 9, so it
                        // becomes '-12345673'.
                        Text = Text + "3";
                    }
                    break;
            }


        }
        /// <summary>
        /// Same pattern, for '2'.
        /// </summary>
        private void TwoButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        // Mode first, so '2' is drawn in append style.
                        Text = "2";
                    }
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                    {
                        // With no decimals allowed the separator button is hidden, so only the
                        // integer limit applies.
                        Text = Text + "2";
                    }

                    break;
            }
        }
        /// <summary>
        /// Same pattern, for '1'.
        /// </summary>
        private void OneButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        // Subscribed by ButtonSettings and removed again in Dispose.
                        Text = "1";
                    }
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                    {
                        // Goes through the Text setter, so TextChanged fires and the label is
                        // redrawn for each accepted digit.
                        Text = Text + "1";
                    }
                    break;

            }
        }
        #endregion

        #region Logic Methods
        /// <summary>
        /// This method determines if it is ok to write text to the TextLabel of the calculator.
        /// This method considers things as decimals, max number of digits before the decimal sign, and number of decimals.
        /// </summary>
        /// <returns>True: It is allowed to write
        /// False: It os not allowed to write</returns>
        public bool OKToWrite()
        {
            //Look up the criterias defined in the construktor
            bool bCommaOrDotInTextBox = CommaOrDotInTextBox();
            // CommaOrDotInTextBox runs first because it also stores iCommaOrDotNumber, which the
            // decimal tests read. Each case then computes a cap. Without a separator, Text.Length
            // must be below the integer limit; with one, Text.Length must be below separator index
            // + 1 + allowed decimals. Serial numbers use only the total length.
            switch (this.TypeOfCalculator)
            {
                // Lengths reload their limit from iCalculatorType on every call, so a limit raised
                // for a sign does not stay raised once the sign is gone.
                case enumTypeOfCalculator.EnterLength_Calculator:
                    {
                        // A sign anywhere in the text adds one to the limit.
                        if (PlussMinusInText())
                        {

                            //Offset for ditching boom
                            if (iCalculatorType == 2)
                            {
                                // The boom-offset limit is read from graphicParameters and raised
                                // by one for the sign; the field keeps this raised value until the
                                // next call.
                                iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset;
                                iMaxAllowableCharactersBeforeComma++;
                            }
                            //offset for scale modification
                            else if (iCalculatorType == 3)
                            {
                                // Scale: 9 + 1 = 10 characters including the sign.
                                iMaxAllowableCharactersBeforeComma = 9;
                                iMaxAllowableCharactersBeforeComma++;
                            }
                            //offset for length modification
                            else
                            {
                                // Length limit from graphicParameters, plus one for the sign.
                                iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Lengths;
                                iMaxAllowableCharactersBeforeComma++;
                            }
                            // Example with a length limit of 3 and a sign: the cap is 4, so '-12'
                            // (length 3) may take a digit and '-123' may not.
                            if (Text.Length < (iMaxAllowableCharactersBeforeComma) && bCommaOrDotInTextBox == false)
                            {
                                return true;
                            }
                            else if (Text.Length < (iCommaOrDotNumber + 1 + iNumberOfDecimalsAfterComma))
                            {
                                // Decimal cap: '-12,3' with two decimals has its separator at 3,
                                // so 3 + 1 + 2 = 6, and length 5 < 6 allows one more digit.
                                if (bCommaOrDotInTextBox == true)
                                {
                                    // Only reached when a separator exists; otherwise
                                    // iCommaOrDotNumber may be left over from an earlier text.
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            //Offset for ditching boom
                            if (iCalculatorType == 2)
                            {
                                // Without a sign the limit is reloaded without the extra one,
                                // restoring the plain value.
                                iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset;
                            }
                            //Scale factor calculator
                            else if (iCalculatorType == 3)
                            {
                                // Scale: nine characters.
                                iMaxAllowableCharactersBeforeComma = 9;
                            }
                            else
                            {
                                // Lengths and any other code use the length parameter.
                                iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Lengths;
                            }

                            // '123' with a limit of 3: 3 < 3 fails, so a fourth integer digit is
                            // refused. A separator may still be added by CommaButton_Pressed,
                            // whose bound is one higher.
                            if (Text.Length < (iMaxAllowableCharactersBeforeComma) && bCommaOrDotInTextBox == false)
                            {
                                return true;
                            }
                            else if (Text.Length < (iCommaOrDotNumber + 1 + iNumberOfDecimalsAfterComma))
                            {
                                // Room remains after the separator.
                                if (bCommaOrDotInTextBox == true)
                                {
                                    return true;
                                }
                            }
                        }
                        // Reached when neither test passes: the integer part is full and no
                        // separator has been typed, or the decimals are full.
                        return false;
                    }

                // Angles do not reload their limit from graphicParameters outside the type 2
                // branch, so the constructor's value stands.
                case enumTypeOfCalculator.EnterAngle_Calculator:

                    // The extra character for the sign is held in a local, so outside the type 2
                    // branch the field keeps its value between calls.
                    if (PlussMinusInText())
                    {
                        //The sign takes one extra character
                        int iMaxCharactersWithSign = iMaxAllowableCharactersBeforeComma + 1;
                        //Offset for ditching boom
                        if (iCalculatorType == 2)
                        {
                            iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset;
                            iMaxAllowableCharactersBeforeComma++;
                            iMaxCharactersWithSign = iMaxAllowableCharactersBeforeComma;
                        }

                        // With an angle limit of 3 the cap is 4: '-123' has length 4, and 4 < 4
                        // fails.
                        if (Text.Length < (iMaxCharactersWithSign) && bCommaOrDotInTextBox == false)
                        {
                            return true;
                        }
                        else if (Text.Length < (iCommaOrDotNumber + 1 + iNumberOfDecimalsAfterComma))
                        {
                            // Same decimal cap as lengths: '-45,5' with two decimals has its
                            // separator at 3, cap 6, length 5, so one more digit fits.
                            if (bCommaOrDotInTextBox == true)
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {

                        if (iCalculatorType == 2)
                        {
                            iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset;
                        }

                        // Without a sign: a limit of 3 lets '12' grow to '123' and stops there.
                        if (Text.Length < (iMaxAllowableCharactersBeforeComma) && bCommaOrDotInTextBox == false)
                        {
                            return true;
                        }
                        else if (Text.Length < (iCommaOrDotNumber + 1 + iNumberOfDecimalsAfterComma))
                        {
                            // The decimal cap applies once a separator has been found.
                            if (bCommaOrDotInTextBox == true)
                            {
                                return true;
                            }
                        }
                    }
                    // Neither the integer nor the decimal test passed.
                    return false;

                // Scale factors and percents share one rule set; TypeOfCalculator picks only which
                // limit the final branch restores.
                case enumTypeOfCalculator.EnterScaleFactor:
                case enumTypeOfCalculator.EnterPercentCalculator:
                    // Same rules as lengths: the limit is reloaded by iCalculatorType (scale factors
                    // keep the second constructor's limit) and grows by one when a sign is present.
                    if (PlussMinusInText())
                    {
                        //Offset for ditching boom
                        if (iCalculatorType == 2)
                        {
                            // Boom-offset limit plus one for the sign.
                            iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset;
                            iMaxAllowableCharactersBeforeComma++;
                        }
                        //Offset for scale modification
                        else if (iCalculatorType == 3)
                        {
                            // Scale limit of nine plus one for the sign.
                            iMaxAllowableCharactersBeforeComma = 9;
                            iMaxAllowableCharactersBeforeComma++;
                        }
                        //Offset for length modification
                        else
                        {
                            // Code 8 stored 8, so with a sign the cap is 9; the percent codes 3
                            // and 4 use the length parameter instead.
                            iMaxAllowableCharactersBeforeComma = TypeOfCalculator == enumTypeOfCalculator.EnterScaleFactor ? iScaleFactorMaxCharactersBeforeComma : mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Lengths;
                            iMaxAllowableCharactersBeforeComma++;
                        }

                        // Code 8 with a sign: '-12345678' has length 9, and 9 < 9 fails.
                        if (Text.Length < (iMaxAllowableCharactersBeforeComma) && bCommaOrDotInTextBox == false)
                        {
                            return true;
                        }
                        else if (Text.Length < (iCommaOrDotNumber + 1 + iNumberOfDecimalsAfterComma))
                        {
                            // Within the decimal cap a digit may still be added.
                            if (bCommaOrDotInTextBox == true)
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        //Offset for ditching boom
                        if (iCalculatorType == 2)
                        {
                            iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset;
                        }
                        //Offset for scale modification
                        else if (iCalculatorType == 3)
                        {
                            iMaxAllowableCharactersBeforeComma = 9;
                        }
                        //Offset for length modification
                        else
                        {
                            // Without a sign, code 9 gives 3: '125' refuses a fourth digit.
                            iMaxAllowableCharactersBeforeComma = TypeOfCalculator == enumTypeOfCalculator.EnterScaleFactor ? iScaleFactorMaxCharactersBeforeComma : mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsBeforeComma_Lengths;
                        }




                        // Scale factors are drawn without padding, but the decimal cap still
                        // applies: with two decimals, '1,25' (separator at 1, cap 4, length 4)
                        // refuses more digits.
                        if (Text.Length < (iMaxAllowableCharactersBeforeComma) && bCommaOrDotInTextBox == false)
                        {
                            return true;
                        }
                        else if (Text.Length < (iCommaOrDotNumber + 1 + iNumberOfDecimalsAfterComma))
                        {
                            // A separator was found, so its index is current.
                            if (bCommaOrDotInTextBox == true)
                            {
                                return true;
                            }
                        }
                    }
                    // Neither test passed.
                    return false;

                // Arc seconds follow the angle rules: the constructor's limit of 8 stays in the
                // field.
                case enumTypeOfCalculator.EnterArcSecondCalculator:

                    // The sign allowance is again held in a local rather than in the field.
                    if (PlussMinusInText())
                    {
                        //The sign takes one extra character
                        int iMaxCharactersWithSign = iMaxAllowableCharactersBeforeComma + 1;
                        //Offset for ditching boom
                        if (iCalculatorType == 2)
                        {
                            iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset;
                            iMaxAllowableCharactersBeforeComma++;
                            iMaxCharactersWithSign = iMaxAllowableCharactersBeforeComma;
                        }

                        // Code 7 stores 8: '-12345678' has length 9, and 9 < 9 fails.
                        if (Text.Length < (iMaxCharactersWithSign) && bCommaOrDotInTextBox == false)
                        {
                            return true;
                        }
                        else if (Text.Length < (iCommaOrDotNumber + 1 + iNumberOfDecimalsAfterComma))
                        {
                            // Decimal cap as for angles.
                            if (bCommaOrDotInTextBox == true)
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {

                        if (iCalculatorType == 2)
                        {
                            iMaxAllowableCharactersBeforeComma = mainMenuForm.graphicParameters.CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset;
                        }

                        // Without a sign: '12345678' has length 8, so no ninth integer digit is
                        // accepted.
                        if (Text.Length < (iMaxAllowableCharactersBeforeComma) && bCommaOrDotInTextBox == false)
                        {
                            return true;
                        }
                        else if (Text.Length < (iCommaOrDotNumber + 1 + iNumberOfDecimalsAfterComma))
                        {
                            // Decimal cap without a sign.
                            if (bCommaOrDotInTextBox == true)
                            {
                                return true;
                            }
                        }
                    }
                    // Neither test passed.
                    return false;

                //Case serial number
                case enumTypeOfCalculator.EnterSerialNumber_Calculator:
                    // Only the total length counts, with no separator or sign rules. Example:
                    // '1234567' has length 7 < 8, so an eighth digit is accepted.
                    if (this.Text.Length < (iMaxAllowableCharactersBeforeComma))
                    {
                        return true;
                    }
                    else
                    {
                        // Eight characters reached.
                        return false;
                    }
                // All six enum members have cases, so this returns false only for a value outside
                // the enum.
                default:
                    return false;
            }

        }
        #endregion

        #region Misc. Methods {CommaOrDotInTextBox, RemoveSign}
        /// <summary>
        /// Returns if Text has comma or a dot in it.
        /// </summary>
        /// <returns></returns>
        public bool CommaOrDotInTextBox()
        {
            // Scans left to right and stops at the first ',' or '.', so when both are present the
            // earlier one counts. Because the method is public, any caller running it also
            // refreshes iCommaOrDotNumber.
            bool bCommaOrDotInText = false;
            for (int p = 0; p < this.Text.Length; p++)
            {
                // Either separator counts on either platform, so a ',' set through Text on Windows
                // CE is still found.
                if ((this.Text.Substring(p, 1) == ",") || (this.Text.Substring(p, 1) == "."))
                {
                    bCommaOrDotInText = true;
                    // Stored only on success; after a failed search the previous index remains.
                    iCommaOrDotNumber = p;
                    break;
                }
            }
            // False for empty text.
            return bCommaOrDotInText;
        }


        /// <summary>
        /// Is there a minus or plus sign in text?
        /// </summary>
        /// <returns></returns>
        public bool PlussMinusInText()
        {
            // Looks for '+' or '-' at any position and stops at the first one found.
            bool bPlussOrMinusInText = false;
            for (int p = 0; p < this.Text.Length; p++)
            {
                // Both characters count, although the keypad itself only writes '-'.
                if (this.Text.Substring(p, 1) == "+" || this.Text.Substring(p, 1) == "-")
                {
                    bPlussOrMinusInText = true;
                    break;
                }
            }

            // False for empty text.
            return bPlussOrMinusInText;
        }

        /// <summary>
        /// Removes the last character of the text (and the character before a trailing decimal sign).
        /// </summary>
        public void RemoveSign()
        {
            // Nothing happens for empty text, or on NotSupportedOS, where no case matches.
            if (Text.Length > 0)
            {
                switch (TypeOfOperatingSystem)
                {
                    case enumTypeOfOperatingSystem.Win32NT:
                        // Only the current platform's separator triggers the two-character
                        // removal; on Win32NT a trailing '.' is removed on its own.
                        if (this.Text.Substring(this.Text.Length - 1, 1) == ",")
                        {
                            if (this.Text.Length >= 2)
                            {
                                // '12,' becomes '1': the separator goes together with the digit
                                // before it. Each assignment runs the Text setter, so TextChanged
                                // fires and the label is redrawn.
                                this.Text = this.Text.Remove(this.Text.Length - 2, 2);
                            }
                            else
                            {
                                // A lone ',' has length 1 and is simply removed.
                                this.Text = this.Text.Remove(this.Text.Length - 1, 1);
                            }
                        }
                        else
                        {
                            // Any other last character goes alone: '12,5' becomes '12,'.
                            this.Text = this.Text.Remove(this.Text.Length - 1, 1);
                        }

                        break;

                    case enumTypeOfOperatingSystem.WinCE:
                        // Windows CE tests for '.' instead.
                        if (this.Text.Substring(this.Text.Length - 1, 1) == ".")
                        {
                            if (this.Text.Length >= 2)
                            {
                                // '12.' becomes '1'.
                                this.Text = this.Text.Remove(this.Text.Length - 2, 2);
                            }
                            else
                            {
                                // A lone '.' is removed.
                                this.Text = this.Text.Remove(this.Text.Length - 1, 1);
                            }
                        }
                        else
                        {
                            // '12.5' becomes '12.'.
                            this.Text = this.Text.Remove(this.Text.Length - 1, 1);
                        }

                        break;
                }
            }
        }
        /// <summary>
        /// Returns if a string contains 0
        /// </summary>
        /// <param name="stringToCheckForZero">Incoming string</param>
        /// <returns>If it contains only zeros</returns>
        private bool StringContainsOnlyZero(string stringToCheckForZero)
        {
            // Counts the characters that are '0', '.', ',' or '-' and compares the count with the
            // length, so true means no other character appears. The empty string gives 0 == 0 and
            // counts as zero. '-0,00' and ',' are also zero; '+0' and '0,5' are not.
            bool bStringContainsOnlyZero;
            int iNumberOfZeros = 0;

            for (int i = 0; i < stringToCheckForZero.Length; i++)
            {
                // Both separators count as zero characters on either platform.
                if (stringToCheckForZero.Substring(i, 1) == "0" || stringToCheckForZero.Substring(i, 1) == "." || stringToCheckForZero.Substring(i, 1) == ",")
                {
                    iNumberOfZeros++;
                }
                // A minus sign does not make a value non-zero, so '-0' counts as zero.
                if (stringToCheckForZero.Substring(i, 1) == "-")
                {
                    iNumberOfZeros++;
                }
            }

            // Every character was one of the counted ones.
            if (stringToCheckForZero.Length == iNumberOfZeros)
            {
                bStringContainsOnlyZero = true;
            }
            else
            {
                bStringContainsOnlyZero = false;
            }

            return bStringContainsOnlyZero;
        }

        /// <summary>
        /// Returns if entered number is zero
        /// </summary>
        public bool EnteredNumberIsZero
        {
            // Evaluated again on each read from the current Text, so an empty value reads as zero.
            get { return StringContainsOnlyZero(this.Text); }
        }
        #endregion

        #region Visibility methods

        /// <summary>
        /// Set visibility to false
        /// </summary>
        public void SetInVisible()
        {
            // Hides the label and every button that exists; buttons never created stay null and
            // are skipped. Text and mode are kept, so SetVisible shows the same value again.
            if (this.TextPictureBox != null) { TextPictureBox.Visible = false; }

            if (this.OneButton != null) { this.OneButton.Visible = false; }
            if (this.TwoButton != null) { this.TwoButton.Visible = false; }
            if (this.ThreeButton != null) { this.ThreeButton.Visible = false; }
            if (this.FourButton != null) { this.FourButton.Visible = false; }
            if (this.FiveButton != null) { this.FiveButton.Visible = false; }
            if (this.SixButton != null) { this.SixButton.Visible = false; }
            if (this.SevenButton != null) { this.SevenButton.Visible = false; }
            if (this.EightButton != null) { this.EightButton.Visible = false; }
            if (this.NineButton != null) { this.NineButton.Visible = false; }
            if (this.ZeroButton != null) { this.ZeroButton.Visible = false; }
            if (this.PlussButton != null) { this.PlussButton.Visible = false; }
            if (this.MinusButton != null) { this.MinusButton.Visible = false; }
            if (this.CommaButton != null) { this.CommaButton.Visible = false; }
            if (this.BackSpaceButton != null)
            {
                this.BackSpaceButton.Visible = false;
            }
        }


        /// <summary>
        /// Makes calculator visible so it can be seen.
        /// </summary>
        public void SetVisible()
        {
            // Shows the label and every button that exists, in the same order as SetInVisible.
            if (this.TextPictureBox != null) { TextPictureBox.Visible = true; }

            if (this.OneButton != null) { this.OneButton.Visible = true; }
            if (this.TwoButton != null) { this.TwoButton.Visible = true; }
            if (this.ThreeButton != null) { this.ThreeButton.Visible = true; }
            if (this.FourButton != null) { this.FourButton.Visible = true; }
            if (this.FiveButton != null) { this.FiveButton.Visible = true; }
            if (this.SixButton != null) { this.SixButton.Visible = true; }
            if (this.SevenButton != null) { this.SevenButton.Visible = true; }
            if (this.EightButton != null) { this.EightButton.Visible = true; }
            if (this.NineButton != null) { this.NineButton.Visible = true; }
            if (this.ZeroButton != null) { this.ZeroButton.Visible = true; }
            if (this.PlussButton != null) { this.PlussButton.Visible = true; }
            if (this.MinusButton != null) { this.MinusButton.Visible = true; }
            if (this.CommaButton != null) { this.CommaButton.Visible = true; }
            if (this.BackSpaceButton != null)
            {
                this.BackSpaceButton.Visible = true;
            }
        }
        #endregion


        /// <summary>
        /// Method that disposes the class Calculator.
        /// </summary>
        public void Dispose()
        {
            // Each release is guarded by a null test because sign and separator buttons may never
            // have been created.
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
            if (PlussButton != null)
                PlussButton.Dispose();
            if (MinusButton != null)
                MinusButton.Dispose();
            if (CommaButton != null)
                CommaButton.Dispose();
            if (BackSpaceButton != null)
                BackSpaceButton.Dispose();

            // The Graphics is released before the bitmap it draws on.
            if (TextGraphics != null)
                TextGraphics.Dispose();
            if (TextBitmap != null)
                TextBitmap.Dispose();
            if (TextBrush != null)
                TextBrush.Dispose();
            // The picture box is released after the bitmap it was showing.
            if (TextPictureBox != null)
                TextPictureBox.Dispose();
            if (ChosenTextBrush != null)
                ChosenTextBrush.Dispose();

            if (TextDisplayedNotWrittenBrush != null)
                TextDisplayedNotWrittenBrush.Dispose();
            if (ChosenBackGroundBrush != null)
                ChosenBackGroundBrush.Dispose();

            // Remove the event handlers for TextPictureBox and all buttons so the calculator can be released
                if (TextPictureBox != null)
                    TextPictureBox.MouseUp -= new MouseEventHandler(TextPictureBox_MouseUp);
                // Removing with a new delegate works because delegates compare equal when they
                // wrap the same method on the same instance.
                if (OneButton != null)
                    OneButton.Pressed -= new System.EventHandler(OneButton_Pressed);
                if (TwoButton != null)
                    TwoButton.Pressed -= new System.EventHandler(TwoButton_Pressed);
                if (ThreeButton != null)
                    ThreeButton.Pressed -= new System.EventHandler(ThreeButton_Pressed);
                if (FourButton != null)
                    FourButton.Pressed -= new System.EventHandler(FourButton_Pressed);
                if (FiveButton != null)
                    FiveButton.Pressed -= new System.EventHandler(FiveButton_Pressed);
                if (SixButton != null)
                    SixButton.Pressed -= new System.EventHandler(SixButton_Pressed);
                if (PlussButton != null)
                    PlussButton.Pressed -= new System.EventHandler(PlussButton_Pressed);
                if (SevenButton != null)
                    SevenButton.Pressed -= new System.EventHandler(SevenButton_Pressed);
                if (EightButton != null)
                    EightButton.Pressed -= new System.EventHandler(EightButton_Pressed);
                if (NineButton != null)
                    NineButton.Pressed -= new System.EventHandler(NineButton_Pressed);
                if (MinusButton != null)
                    MinusButton.Pressed -= new System.EventHandler(MinusButton_Pressed);
                if (ZeroButton != null)
                    ZeroButton.Pressed -= new System.EventHandler(ZeroButton_Pressed);
                // CommaButton is null for serial-number input, so the guard skips it there.
                if (CommaButton != null)
                    CommaButton.Pressed -= new System.EventHandler(CommaButton_Pressed);
                if (BackSpaceButton != null)
                    BackSpaceButton.Pressed -= new System.EventHandler(BackSpaceButton_Pressed);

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
                if (PlussButton != null)
                    PlussButton.Dispose();
                if (MinusButton != null)
                    MinusButton.Dispose();
                if (CommaButton != null)
                    CommaButton.Dispose();
                if (BackSpaceButton != null)
                    BackSpaceButton.Dispose();

                if (TextGraphics != null)
                    TextGraphics.Dispose();
                if (TextBitmap != null)
                    TextBitmap.Dispose();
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
           

        }


        #region types of calculators
        /// <summary>
        /// Enumerer with all types of calculators
        /// </summary>
        private enum enumTypeOfCalculator
        {
            /// <summary>
            /// First member, so it is also the default value that TypeOfCalculator holds when no
            /// constructor branch sets it.
            /// </summary>
            EnterLength_Calculator,
            /// <summary>
            /// Drawn as typed and capped by total length only.
            /// </summary>
            EnterSerialNumber_Calculator,
            /// <summary>
            /// Drawn with the degree string; the limit is not reloaded in OKToWrite.
            /// </summary>
            EnterAngle_Calculator,
            /// <summary>
            /// Drawn with '%'; the limit is reloaded from the length parameter.
            /// </summary>
            EnterPercentCalculator,
            /// <summary>
            /// Drawn as typed; the limit is reloaded from iScaleFactorMaxCharactersBeforeComma.
            /// </summary>
            EnterScaleFactor,
            /// <summary>
            /// Drawn with zeros but no unit; angle-style limits.
            /// </summary>
            EnterArcSecondCalculator
        }


        /// <summary>
        /// Enumerer with all the different operating systems.
        /// </summary>
        private enum enumTypeOfOperatingSystem
        {
            /// <summary>
            /// Uses ',' as the separator.
            /// </summary>
            Win32NT,
            /// <summary>
            /// Uses '.' as the separator.
            /// </summary>
            WinCE,
            /// <summary>
            /// Any other platform; separator input, RemoveSign and most drawing do nothing.
            /// </summary>
            NotSupportedOS
        }
        #endregion


        #region Enum and public enum
        /// <summary>
        /// Public because textPanelModeEnum is public and callers may set it.
        /// </summary>
        [System.Reflection.ObfuscationAttribute(Feature = "renaming", ApplyToMembers = true)]
        public enum TextPanelMode
        {
            /// <summary>
            /// The value is highlighted in white on green, and the next digit, sign, separator or
            /// backspace replaces it.
            /// </summary>
            InFocus,
            /// <summary>
            /// Keys append at the end or delete from it, subject to OKToWrite, and implied zeros
            /// are shown in grey.
            /// </summary>
            NotInFocus
        }
        #endregion
    }



}
