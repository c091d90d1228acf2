/*
 * Collects a number on a full-screen keypad as a plain value, a percentage or a ratio written
 * "a:b", can turn it into an angle in degrees, checks it, and writes it back to a Calculator on
 * the calling form. Each editing button changes one string through the CalculatorText property,
 * whose setter repaints an off-screen bitmap that a picture box shows. A focus mode, toggled by
 * tapping the text, decides whether the next key appends to the text or replaces it; the field
 * starts as InFocus, so the first key replaces. The save button checks the sign and the upper
 * limit, writes the text to the target Calculator, shows the calling form again and then tears
 * this form down through DisposeAndClose; the back button does the same without writing anything.
 * The constructor has to set mainMenuForm before it reads any graphic parameter, and it has to
 * create the bitmap before the first assignment to CalculatorText, because that assignment draws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu
{
  internal class ConvertToDegreesCalculatorForm : ZalriViaForm
  {
    //fields
    enum enumTypeOfOperatingSystem { Win32NT, WinCE, NotSupportedOS };

    /// <summary>
    /// InFocus draws the text highlighted, and the next digit, separator or divide key replaces the
    /// whole text instead of appending to it. InFocus is the first member, so it is the default
    /// value of a field of this type.
    /// </summary>
    enum TextPanelMode { InFocus, NotInFocus };

    System.ComponentModel.IContainer components;

    /// <summary>
    /// Backing store for CalculatorText. Assign through the property, because only the property
    /// setter redraws the bitmap.
    /// </summary>
    string sText;

    /// <summary>
    /// Draws into TextBitmap. It and the bitmap are created in the constructor and disposed in
    /// DisposeAndClose.
    /// </summary>
    Graphics TextGraphics;
    Bitmap TextBitmap;

    /// <summary>
    /// Upper limit that NextButton_Pressed checks before saving. The constructor sets it to 1000
    /// for both TypeOfValue members.
    /// </summary>
    float fMaximumValue;
    /// <summary>
    /// When true, OKToGoToCalc rejects any parsed value below zero.
    /// </summary>
    bool bMustBePositive;

    int iCalculatorTextBoxDistanceFromPanelSide;

    /// <summary>
    /// Current focus mode of the text panel. Tapping the panel flips it, and each editing key that
    /// acts while it is InFocus sets it back to NotInFocus.
    /// </summary>
    TextPanelMode textPanelModeEnum;

    PictureBoxButton NextButton;

    /// <summary>
    /// Text colour used in NotInFocus mode.
    /// </summary>
    Brush TextBrush;
    /// <summary>
    /// The panel is cleared to this colour on every redraw, and the constructor also uses it for
    /// the title text.
    /// </summary>
    Color TextBackGroundColor;
    PictureBox TextPictureBox;
    Font TextFont;
    /// <summary>
    /// White text drawn over ChosenBackGroundBrush while the panel is InFocus.
    /// </summary>
    Brush ChosenTextBrush;
    Brush TextDisplayedNotWrittenBrush;
    /// <summary>
    /// Green fill drawn inside a 5-pixel border while the panel is InFocus.
    /// </summary>
    Brush ChosenBackGroundBrush;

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
    PictureBoxButton CommaButton;
    PictureBoxButton BackSpaceButton;
    PictureBoxButton DividedButton;
    PictureBoxButton BackButton;

    /// <summary>
    /// The two conversion buttons replace the current text with an angle in degrees, rounded to two
    /// decimals.
    /// </summary>
    PictureBoxButton RatioToDegreesButton;
    PictureBoxButton PercentToDegButton;

    /// <summary>
    /// Set once in the constructor from Environment.OSVersion.
    /// </summary>
    enumTypeOfOperatingSystem TypeOfOperatingSystem;

    /// <summary>
    /// Made visible, enabled and activated again when this form is left through the save button or
    /// the back button.
    /// </summary>
    ZalriViaForm callingForm;
    /// <summary>
    /// Receives the entered text when the save button succeeds.
    /// </summary>
    Calculator calculatorToWriteTo;


    #region dispose

    /// <summary>
    /// Disposes the designer container only on an explicit dispose, then lets the base form release
    /// its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion


    #region InitializeComponent

    /// <summary>
    /// Sets DPI-based auto scaling with 96 DPI as the design baseline. SetStandardWindowSettings is
    /// called afterwards in the constructor and applies the window settings.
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


    // METHODES

    #region TypeOfValue-enum

    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    internal enum TypeOfValue
    {
      /// <summary>
      /// The constructor gives both members the same maximum value of 1000.
      /// </summary>
      TrenchSideGrade,
      Direction
    }


    #endregion


    #region MTrenchSlideGradePositivCalculatorForm

    /// <summary>
    /// Builds the keypad and the text panel, remembers the target Calculator and the calling form,
    /// and ends by drawing an empty text.
    /// </summary>
    internal ConvertToDegreesCalculatorForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, Calculator calculatorIncoming, bool bMustBePositiveIncoming, TypeOfValue typeOfValueIncoming)
    {
      this.InitializeComponent();


      //immediately after InitializeComponent
      this.mainMenuForm = mainMenuFormIncoming;

      // This read, and every later use of mainMenuForm, depends on the assignment just above.
      this.iCalculatorTextBoxDistanceFromPanelSide = this.mainMenuForm.graphicParameters.CalculatorButtonDistanceFromSide;

      this.bMustBePositive = bMustBePositiveIncoming;
      this.callingForm = zalriViaFormIncoming;
      this.calculatorToWriteTo = calculatorIncoming;
      // Has to run before the user can press backspace, because RemoveSign switches on this value.
      this.TypeOfOperatingSystem = this.DeterminTypeOfOperatingSystem();

       this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

      // Creates every keypad button and wires its Pressed event to its handler.
      this.ButtonSettings();


      Size textSize = new Size();

      // The bitmap size comes from the calculator helper, so the text panel matches the layout
      // used by other calculator forms.
      textSize = mainMenuForm.gmc.calculatorMet.TextBitmapSize(this);

      this.TextBitmap = new Bitmap(textSize.Width, textSize.Height);
      // Drawing goes into the bitmap, which is then assigned to the picture box; nothing is
      // painted on the control directly.
      this.TextGraphics = Graphics.FromImage(this.TextBitmap);

      this.TextPictureBox = new PictureBox();
      this.Controls.Add(this.TextPictureBox);

      this.TextPictureBox.Size = this.TextBitmap.Size;

      // Places the picture box at the calculator panel position computed by the helper for this
      // form.
      this.TextPictureBox.Location = this.mainMenuForm.gmc.calculatorMet.CalcPanelLocation(this, false);

      // Tapping the panel toggles the focus mode; see TextPictureBox_MouseUp.
      this.TextPictureBox.MouseUp += new MouseEventHandler(TextPictureBox_MouseUp);

      // The 40-point font is scaled to the screen, so the same layout works at other resolutions.
      this.TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_40f);

      this.TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
      this.TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;
      this.ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
      this.TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(162, 162, 162));
      this.ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);

      // Draws the calculator title onto the form's own background graphics, 40 pixels from the
      // top, in the text panel's background colour.
      this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Navigation_Calculator, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f), new SolidBrush(this.TextBackGroundColor), (float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

      this.BringToFront();
      // Keeps the text panel above the other controls on the form.
      TextPictureBox.BringToFront();

      TypeOfValue typeOfValueEnum = typeOfValueIncoming;

      // Both members set the limit to 1000; any other value would leave the limit at 0.
      switch (typeOfValueEnum)
      {
        case TypeOfValue.Direction:
        case TypeOfValue.TrenchSideGrade:
          this.fMaximumValue = 1000;
          break;
      }

      // This first assignment draws the empty panel. Because the mode defaults to InFocus, it
      // appears highlighted.
      this.CalculatorText = "";
    }


    #endregion MTrenchSlideGradePositivCalculatorForm


    #region TextPictureBox_MouseUp

    /// <summary>
    /// Flips between InFocus and NotInFocus on each tap and redraws, so the highlight always
    /// matches the current mode.
    /// </summary>
    private void TextPictureBox_MouseUp(object sender, MouseEventArgs e)
    {
      switch (this.textPanelModeEnum)
      {
        case TextPanelMode.NotInFocus:
          this.textPanelModeEnum = TextPanelMode.InFocus;
          break;
        case TextPanelMode.InFocus:
          this.textPanelModeEnum = TextPanelMode.NotInFocus;
          break;
      }

      this.DrawTextLabel();
    }


    #endregion

    #region CalculatorText

    /// <summary>
    /// Setting the text redraws the panel at once. Reading it returns the raw string, which may
    /// contain a ':' or a culture-specific decimal separator.
    /// </summary>
    internal string CalculatorText
    {
      get
      {
        return this.sText;
      }
      set
      {
        this.sText = value;

        this.DrawTextLabel();
      }
    }

    #endregion

    #region DrawTextLabel

    /// <summary>
    /// Repaints the whole bitmap from scratch in the style of the current mode and hands it to the
    /// picture box. For a 400×80 bitmap, InFocus mode fills a green rectangle at (5,5) of size
    /// 390×70, leaving a 5-pixel frame in the background colour.
    /// </summary>
    private void DrawTextLabel()
    {
      switch (this.textPanelModeEnum)
      {
        case TextPanelMode.InFocus:
          this.TextGraphics.Clear(this.TextBackGroundColor);
          this.TextGraphics.FillRectangle(this.ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
          // Text is drawn at (1,1) in both modes, so switching modes does not shift it.
          this.TextGraphics.DrawString(this.sText, this.TextFont, this.ChosenTextBrush, 1, 1);
          this.TextPictureBox.Image = this.TextBitmap;
          break;
        case TextPanelMode.NotInFocus:
          this.TextGraphics.Clear(this.TextBackGroundColor);
          this.TextGraphics.DrawString(this.sText, this.TextFont, this.TextBrush, 1, 1);
          this.TextPictureBox.Image = this.TextBitmap;
          break;
      }

    }

    #endregion


    #region DeterminTypeOfOperatingSystem

    /// <summary>
    /// Maps the runtime platform to the three values RemoveSign understands. Only WinCE and Win32NT
    /// get their own value; Win32S, Win32Windows and every other platform become NotSupportedOS.
    /// </summary>
    private enumTypeOfOperatingSystem DeterminTypeOfOperatingSystem()
    {
      OperatingSystem osInfo = Environment.OSVersion;
      PlatformID id = osInfo.Platform;

      switch (id)
      {
        case PlatformID.WinCE:
          // Besides returning the value, the method also stores it in the field.
          this.TypeOfOperatingSystem = enumTypeOfOperatingSystem.WinCE;
          break;
        case PlatformID.Win32NT:
          this.TypeOfOperatingSystem = enumTypeOfOperatingSystem.Win32NT;
          break;
        case PlatformID.Win32S:
          this.TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS;
          break;
        case PlatformID.Win32Windows:
          this.TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS;
          break;
        default:
          this.TypeOfOperatingSystem = enumTypeOfOperatingSystem.NotSupportedOS;
          break;
      }

      return this.TypeOfOperatingSystem;
    }


    #endregion DeterminTypeOfOperatingSystem


    #region ButtonSettings

    /// <summary>
    /// Gets each button from the shared button factory, passing this form, and attaches its
    /// handler. DisposeAndClose detaches every handler attached here.
    /// </summary>
    private void ButtonSettings()
    {
      Rectangle buttonsRectangle;


      buttonsRectangle = new Rectangle(this.Location.X + this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
        this.Location.Y + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - this.mainMenuForm.graphicParameters.MenuBackButtonHeight - this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
        this.mainMenuForm.graphicParameters.MenuBackButtonWidth, this.mainMenuForm.graphicParameters.MenuBackButtonHeight);


      // The cancel-style button returns to the calling form without writing anything.
      this.BackButton = this.mainMenuForm.gmc.buttonMet.GetCancelButton(this.mainMenuForm, this);
      this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

      Point nextbuttonlocation = new Point(this.Location.X + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Width - this.mainMenuForm.graphicParameters.CalculatorPanelDistanceFromSide - this.mainMenuForm.graphicParameters.CalculatorButtonWidth * 4 - this.mainMenuForm.graphicParameters.CalculatorButtonHorizontalDistanceBeetweenButtons * 3,
                                           this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + this.mainMenuForm.graphicParameters.FormTrackingLabelHeight + this.mainMenuForm.graphicParameters.CalculatorPanelDistanceFromFormTrackingLabel);



      // The save button validates the input and writes it to the target Calculator.
      this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
      this.NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);

      // Digit buttons all go through the same append-or-replace logic guarded by OKToWrite.
      this.OneButton = this.mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.One);
      this.OneButton.Pressed += new System.EventHandler(this.OneButton_Pressed);

      this.TwoButton = this.mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Two);
      this.TwoButton.Pressed += new System.EventHandler(this.TwoButton_Pressed);

      this.ThreeButton = this.mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Three);
      this.ThreeButton.Pressed += new System.EventHandler(this.ThreeButton_Pressed);

      this.FourButton = this.mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Four);
      this.FourButton.Pressed += new System.EventHandler(this.FourButton_Pressed);

      this.FiveButton = this.mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Five);
      this.FiveButton.Pressed += new System.EventHandler(this.FiveButton_Pressed);

      this.SixButton = this.mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Six);
      this.SixButton.Pressed += new System.EventHandler(this.SixButton_Pressed);

      this.SevenButton = this.mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Seven);
      this.SevenButton.Pressed += new System.EventHandler(this.SevenButton_Pressed);

      this.EightButton = this.mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Eight);
      this.EightButton.Pressed += new System.EventHandler(this.EightButton_Pressed);

      this.NineButton = this.mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Nine);
      this.NineButton.Pressed += new System.EventHandler(this.NineButton_Pressed);

      this.ZeroButton = this.mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Zero);
      this.ZeroButton.Pressed += new System.EventHandler(this.ZeroButton_Pressed);

      this.CommaButton = this.mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Comma);
      this.CommaButton.Pressed += new System.EventHandler(this.CommaButton_Pressed);

      this.BackSpaceButton = this.mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.BackSpace);
      this.BackSpaceButton.Pressed += new System.EventHandler(this.BackSpaceButton_Pressed);

      // Converts a ratio "a:b" to degrees.
      this.RatioToDegreesButton = this.mainMenuForm.gmc.buttonMet.GetRatioToPercentButton(this.mainMenuForm, this, ButtonSettingsMethods.TypeOfRatioToPercentButton.RatioToDeg);
      this.RatioToDegreesButton.Pressed += new System.EventHandler(this.RatioToDegreesButton_Pressed);

      // Converts a percentage to degrees.
      this.PercentToDegButton = this.mainMenuForm.gmc.buttonMet.GetRatioToPercentButton(this.mainMenuForm, this, ButtonSettingsMethods.TypeOfRatioToPercentButton.percenttodeg);
      this.PercentToDegButton.Pressed += new System.EventHandler(this.PercentToDegButton_Pressed);

      // Inserts the ':' that separates the two parts of a ratio.
      this.DividedButton = this.mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.DividedButton);
      this.DividedButton.Pressed += new System.EventHandler(this.DividedButton_Pressed);

    }


    #endregion  ButtonSettings


    #region OKToGoToCalc

    /// <summary>
    /// Checks that the text parses as a number and, when required, is not negative, and shows a
    /// message before returning false otherwise. For example, "12,5" becomes "12.5" and parses
    /// invariantly as 12.5; "3:4" throws, so a ratio has to be converted to degrees before it can
    /// be saved.
    /// </summary>
    private bool OKToGoToCalc()
    {
      // Empty text is rejected with the same not-valid message as text that does not parse.
      if (this.CalculatorText.Length > 0)
      {
        try
        {
          // Commas are turned into dots and parsed with the invariant culture, so both separators
          // are accepted whatever the current culture is.
          float valueToTest = Convert.ToSingle(this.CalculatorText.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);

          if (this.bMustBePositive)
          {
            if (valueToTest < 0)
            {
              new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Navigation_MustBePosFirstPart, this.mainMenuForm.allTextStrings.Navigation_MustBePosSecondPart) { Visible = true }.Activate();
              return false;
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
        catch
        {
          new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, this.mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart) { Visible = true }.Activate();
          return false;
        }
      }
      else
      {
        this.TellNumberNotValid();
        return false;
      }
    }


    #endregion


    #region NextButton_Pressed

    /// <summary>
    /// Disables the form, validates the text, and on success writes it to the target Calculator,
    /// restores the calling form and closes itself. For example, "1200" passes OKToGoToCalc but is
    /// greater than 1000, so the too-big message is shown and nothing is written.
    /// </summary>
    private void NextButton_Pressed(object sender, System.EventArgs e)
    {
      this.Enabled = false;

      if (this.OKToGoToCalc())
      {
        // The text is parsed a second time in the same way as in OKToGoToCalc, which has already
        // proven that it parses.
        if (Convert.ToSingle(this.CalculatorText.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture) > this.fMaximumValue)
        {
          new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Navigation_TooBigFirstPart, this.mainMenuForm.allTextStrings.Navigation_TooBigSecondPart) { Visible = true }.Activate();
          return;
        }

        // The target Calculator is set to NotInFocus before it receives its text.
        this.calculatorToWriteTo.textPanelModeEnum = Calculator.TextPanelMode.NotInFocus;
        this.calculatorToWriteTo.Text = this.CalculatorText;

        // The calling form is shown and enabled again before this form is disposed, so focus has
        // somewhere to return to.
        this.callingForm.Visible = true;
        this.callingForm.Enabled = true;
        this.callingForm.Activate();

        this.DisposeAndClose();
      }
    }


    #endregion


    #region CommaButton_Pressed

    /// <summary>
    /// Adds the decimal separator of the current culture. In NotInFocus mode it is added only if
    /// the text has no separator yet, or if a ':' or '-' is present (or the text is empty) and the
    /// part after it has no separator. For example, "3,5:" is split into "3,5" and "", the second
    /// part has no separator, and the result is "3,5:,".
    /// </summary>
    private void CommaButton_Pressed(object sender, System.EventArgs e)
    {
      switch (this.textPanelModeEnum)
      {
        case TextPanelMode.NotInFocus:
          if (!this.CommaOrDotInText(this.CalculatorText) || (this.PlussMinusInTextBox() && !this.CommainLastPart()))
          {
            this.CalculatorText += System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
          }
          break;
        case TextPanelMode.InFocus:
          this.textPanelModeEnum = TextPanelMode.NotInFocus;
          // In focus, the separator replaces the whole text and the mode drops to NotInFocus, so
          // later keys append to it.
          this.CalculatorText = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
          break;
      }
    }


    #endregion CommaButton_Pressed


    #region TellNumberNotValid

    /// <summary>
    /// Shows the shared not-valid message in a separate form and activates it.
    /// </summary>
    private void TellNumberNotValid()
    {
      new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, this.mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart) { Visible = true }.Activate();
    }


    #endregion TellNumberNotValid


    #region CommainLastPart

    /// <summary>
    /// Reports whether the second part of a text split at ':' or '-' already holds a separator. For
    /// example, "3:1,5" splits into "3" and "1,5", so the result is true. Empty text gives a single
    /// empty part and the result false.
    /// </summary>
    private bool CommainLastPart()
    {
      bool bCommainLastPart = false;

      if (this.PlussMinusInTextBox())
      {
        char[] charsToDivideCalculatorText = { ':', '-' };

        string[] divide = this.CalculatorText.Split(charsToDivideCalculatorText);
        if (divide.Length > 1)
        {
          if (this.CommaOrDotInText(divide[1]))
          {
            bCommainLastPart = true;
          }
        }
        return bCommainLastPart;
      }
      else
      {
        return bCommainLastPart;
      }
    }


    #endregion CommainLastPart


    #region CommaOrDotInText

    /// <summary>
    /// Checks for both ',' and '.', whatever the current culture is, because the separator that
    /// CommaButton_Pressed adds depends on the culture.
    /// </summary>
    internal bool CommaOrDotInText(string sIncoming)
    {
      bool commaOrDotInText = false;

      for (int iCounter = 0; iCounter < sIncoming.Length; iCounter++)
      {
        if (sIncoming.Substring(iCounter, 1) == ",")
        {
          commaOrDotInText = true;
          break;
        }
        if (sIncoming.Substring(iCounter, 1) == ".")
        {
          commaOrDotInText = true;
          break;
        }
      }

      return commaOrDotInText;
    }


    #endregion


    #region PlussMinusInTextBox

    /// <summary>
    /// Returns true when the text holds ':' or '-', and also when it is empty. Counting empty text
    /// as true stops DividedButton_Pressed from starting the text with ':'.
    /// </summary>
    internal bool PlussMinusInTextBox()
    {
      bool plussMinusInTextBox = false;

      foreach (char character in this.CalculatorText.ToCharArray())
      {
        if (character == ':')
        {
          plussMinusInTextBox = true;
          break;
        }
        if (character == '-')
        {
          plussMinusInTextBox = true;
          break;
        }
      }

      if (this.CalculatorText.Length == 0)
      {
        plussMinusInTextBox = true;
      }

      return plussMinusInTextBox;
    }


    #endregion PlussMinusInTextBox


    #region DivideInTextBox

    /// <summary>
    /// Returns true when the text holds ':', and also when it is empty. Empty text therefore
    /// reaches the conversion in RatioToDegreesButton_Pressed, fails to parse there, and shows the
    /// not-valid message.
    /// </summary>
    internal bool DivideInTextBox()
    {
      bool divideInTextBox = false;

      foreach (char character in this.CalculatorText.ToCharArray())
      {
        if (character == ':')
        {
          divideInTextBox = true;
          break;
        }
      }

      if (this.CalculatorText.Length == 0)
      {
        divideInTextBox = true;
      }

      return divideInTextBox;
    }


    #endregion DivideInTextBox


    #region MinusInTextBox

    /// <summary>
    /// Same check as DivideInTextBox, but for '-'.
    /// </summary>
    internal bool MinusInTextBox()
    {
      bool minusInTextBox = false;

      foreach (char character in this.CalculatorText.ToCharArray())
      {
        if (character == '-')
        {
          minusInTextBox = true;
          break;
        }
      }

      if (this.CalculatorText.Length == 0)
      {
        minusInTextBox = true;
      }

      return minusInTextBox;
    }


    #endregion MinusInTextBox


    #region BackSpaceButton_Pressed

    /// <summary>
    /// Out of focus, it deletes from the end through RemoveSign; in focus, it clears the whole text
    /// and leaves focus mode.
    /// </summary>
    private void BackSpaceButton_Pressed(object sender, System.EventArgs e)
    {


      switch (this.textPanelModeEnum)
      {
        case TextPanelMode.NotInFocus:
          this.RemoveSign();
          break;
        case TextPanelMode.InFocus:
          this.textPanelModeEnum = TextPanelMode.NotInFocus;
          this.CalculatorText = "";
          break;
      }

    }


    #endregion BackSpaceButton_Pressed


    #region BackButton_Pressed

    /// <summary>
    /// Returns to the calling form without writing to the target Calculator.
    /// </summary>
    private void BackButton_Pressed(object sender, System.EventArgs e)
    {
      this.callingForm.Visible = true;
      this.callingForm.Activate();
      this.callingForm.Enabled = true;
      this.DisposeAndClose();
    }


    #endregion


    #region DividedButton_Pressed

    /// <summary>
    /// Appends ':' only when the text is non-empty and holds no ':' or '-' yet. For example, "12"
    /// becomes "12:", while a second press does nothing. In focus mode the guard looks at the old
    /// text, and then the ':' replaces it.
    /// </summary>
    private void DividedButton_Pressed(object sender, System.EventArgs e)
    {
      if (!this.PlussMinusInTextBox())
      {
        switch (this.textPanelModeEnum)
        {
          case TextPanelMode.NotInFocus:
            this.CalculatorText += ":";

            break;
          case TextPanelMode.InFocus:
            this.textPanelModeEnum = TextPanelMode.NotInFocus;
            this.CalculatorText = ":";
            break;
        }
      }
    }


    #endregion


    #region MinusButton_Pressed

    /// <summary>
    /// Same guard and append-or-replace logic as DividedButton_Pressed, but for '-'.
    /// </summary>
    private void MinusButton_Pressed(object sender, System.EventArgs e)
    {
      if (!this.PlussMinusInTextBox())
      {
        switch (this.textPanelModeEnum)
        {
          case TextPanelMode.NotInFocus:
            this.CalculatorText += "-";
            break;
          case TextPanelMode.InFocus:
            this.textPanelModeEnum = TextPanelMode.NotInFocus;
            this.CalculatorText = "-";
            break;
        }
      }
    }


    #endregion MinusButton_Pressed


    #region EqualsButton_Pressed

    /// <summary>
    /// Splits the text at ':' or '-', parses both parts with the current culture, and replaces the
    /// text with a result rounded to three decimals. The form is disabled around the work.
    /// </summary>
    private void EqualsButton_Pressed(object sender, System.EventArgs e)
    {
      this.Enabled = false;

      float fTheFirstNumber = 0;
      float fTheSecondNumber = 0;

      if (this.CalculatorText.Length > 0)
      {
        char[] charsToDivideCalculatorText = { ':', '-' };

        // With one operator the split gives two parts; text without an operator gives one part and
        // is left unchanged.
        string[] divide = this.CalculatorText.Split(charsToDivideCalculatorText);
        if (divide.Length > 1)
        {
          try
          {
            fTheFirstNumber = Convert.ToSingle(divide[0]);
            fTheSecondNumber = Convert.ToSingle(divide[1]);

            if (this.DivideInTextBox())
            {
              this.CalculatorText = Convert.ToString(Math.Round(fTheFirstNumber + fTheSecondNumber, 3));
            }
            else
            {
              this.CalculatorText = Convert.ToString(Math.Round(fTheFirstNumber - fTheSecondNumber, 3));
            }
          }
          catch{}
        }
      }
      this.Enabled = true;

    }


    #endregion EqualsButton_Pressed


    #region ZeroButton_Pressed

    /// <summary>
    /// Out of focus, the digit is appended only if OKToWrite allows another digit; in focus, the
    /// digit replaces the whole text and the mode drops to NotInFocus. All ten digit handlers
    /// follow this pattern.
    /// </summary>
    private void ZeroButton_Pressed(object sender, System.EventArgs e)
    {
      switch (this.textPanelModeEnum)
      {
        case TextPanelMode.NotInFocus:
          if (this.OKToWrite())
          {
            this.CalculatorText += "0";
          }
          break;
        case TextPanelMode.InFocus:
          this.textPanelModeEnum = TextPanelMode.NotInFocus;
          this.CalculatorText = "0";
          break;
      }
    }


    #endregion ZeroButton_Pressed


    #region NineButton_Pressed

    /// <summary>
    /// Same append-or-replace logic as ZeroButton_Pressed, for the digit 9.
    /// </summary>
    private void NineButton_Pressed(object sender, System.EventArgs e)
    {
      switch (this.textPanelModeEnum)
      {
        case TextPanelMode.NotInFocus:
          if (this.OKToWrite())
          {
            this.CalculatorText += "9";
          }
          break;
        case TextPanelMode.InFocus:
          this.textPanelModeEnum = TextPanelMode.NotInFocus;
          this.CalculatorText = "9";
          break;
      }
    }


    #endregion NineButton_Pressed


    #region EightButton_Pressed

    private void EightButton_Pressed(object sender, System.EventArgs e)
    {
      switch (this.textPanelModeEnum)
      {
        case TextPanelMode.NotInFocus:
          if (this.OKToWrite())
          {
            this.CalculatorText += "8";
          }
          break;
        case TextPanelMode.InFocus:
          this.textPanelModeEnum = TextPanelMode.NotInFocus;
          this.CalculatorText = "8";
          break;
      }
    }


    #endregion


    #region SevenButton_Pressed

    private void SevenButton_Pressed(object sender, System.EventArgs e)
    {
      switch (this.textPanelModeEnum)
      {
        case TextPanelMode.NotInFocus:
          if (this.OKToWrite())
          {
            this.CalculatorText += "7";
          }
          break;
        case TextPanelMode.InFocus:
          this.textPanelModeEnum = TextPanelMode.NotInFocus;
          this.CalculatorText = "7";
          break;
      }
    }


    #endregion SevenButton_Pressed


    #region SixButton_Pressed

    private void SixButton_Pressed(object sender, System.EventArgs e)
    {
      switch (this.textPanelModeEnum)
      {
        case TextPanelMode.NotInFocus:
          if (this.OKToWrite())
          {
            this.CalculatorText += "6";
          }
          break;
        case TextPanelMode.InFocus:
          this.textPanelModeEnum = TextPanelMode.NotInFocus;
          this.CalculatorText = "6";
          break;
      }
    }


    #endregion SixButton_Pressed


    #region FiveButton_Pressed

    private void FiveButton_Pressed(object sender, System.EventArgs e)
    {
      switch (this.textPanelModeEnum)
      {
        case TextPanelMode.NotInFocus:
          if (this.OKToWrite())
          {
            this.CalculatorText += "5";
          }
          break;
        case TextPanelMode.InFocus:
          this.textPanelModeEnum = TextPanelMode.NotInFocus;
          this.CalculatorText = "5";
          break;
      }
    }


    #endregion FiveButton_Pressed


    #region FourButton_Pressed

    private void FourButton_Pressed(object sender, System.EventArgs e)
    {
      switch (this.textPanelModeEnum)
      {
        case TextPanelMode.NotInFocus:
          if (this.OKToWrite())
          {
            this.CalculatorText += "4";
          }
          break;
        case TextPanelMode.InFocus:
          this.textPanelModeEnum = TextPanelMode.NotInFocus;
          this.CalculatorText = "4";
          break;
      }
    }


    #endregion


    #region ThreeButton_Pressed

    private void ThreeButton_Pressed(object sender, System.EventArgs e)
    {
      switch (this.textPanelModeEnum)
      {
        case TextPanelMode.NotInFocus:
          if (this.OKToWrite())
          {
            this.CalculatorText += "3";
          }
          break;
        case TextPanelMode.InFocus:
          this.textPanelModeEnum = TextPanelMode.NotInFocus;
          this.CalculatorText = "3";
          break;
      }
    }


    #endregion


    #region TwoButton_Pressed

    private void TwoButton_Pressed(object sender, System.EventArgs e)
    {
      switch (this.textPanelModeEnum)
      {
        case TextPanelMode.NotInFocus:
          if (this.OKToWrite())
          {
            this.CalculatorText += "2";
          }
          break;
        case TextPanelMode.InFocus:
          this.textPanelModeEnum = TextPanelMode.NotInFocus;
          this.CalculatorText = "2";
          break;
      }
    }


    #endregion


    #region OneButton_Pressed

    /// <summary>
    /// Same append-or-replace logic as ZeroButton_Pressed, for the digit 1.
    /// </summary>
    private void OneButton_Pressed(object sender, System.EventArgs e)
    {
      switch (this.textPanelModeEnum)
      {
        case TextPanelMode.NotInFocus:
          if (this.OKToWrite())
          {
            this.CalculatorText += "1";
          }
          break;
        case TextPanelMode.InFocus:
          this.textPanelModeEnum = TextPanelMode.NotInFocus;
          this.CalculatorText = "1";
          break;
      }
    }


    #endregion


    #region RatioToDegreesButton_Pressed

    /// <summary>
    /// Turns a ratio "a:b" into the angle atan(a/b) in degrees. Text without ':' gets the not-valid
    /// message, and so do parts that fail to parse.
    /// </summary>
    private void RatioToDegreesButton_Pressed(object sender, System.EventArgs e)
    {
      if (this.DivideInTextBox())
      {
        try
        {
          char[] charsToDivideCalculatorText = { ':', '-' };

          // Also splits at '-', so a '-' in the text changes which pieces end up in divide[0] and
          // divide[1].
          string[] divide = this.CalculatorText.Split(charsToDivideCalculatorText);

          // Worked example: "1:2" gives atan(0.5) = 0.4636 rad, times 180/π = 26.565, rounded to
          // 26.57. "1:0" divides floats to infinity, so atan returns π/2 and the result is 90
          // without an exception.
          this.CalculatorText = Convert.ToString(Math.Round(180.0 * Math.Atan(Convert.ToSingle(divide[0]) / Convert.ToSingle(divide[1])) / Math.PI, 2));
        }
        catch
        {
          new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, this.mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart) { Visible = true }.Activate();
        }
      }
      else
      {
        new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, this.mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart) { Visible = true }.Activate();
      }
    }


    #endregion RatioToDegreesButton_Pressed


    #region RatioInDecimalsToDegreesButton_Pressed

    /// <summary>
    /// Treats the whole text as a decimal ratio. For example, "0,5" under a comma culture gives
    /// atan(0.5) = 26.57 degrees. Text that does not parse gets the not-valid message.
    /// </summary>
    private void RatioInDecimalsToDegreesButton_Pressed(object sender, System.EventArgs e)
    {
      try
      {
        this.CalculatorText = Convert.ToString(Math.Round(180.0 * Math.Atan(Convert.ToSingle(this.CalculatorText)) / Math.PI, 2));
      }
      catch
      {
        new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, this.mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart) { Visible = true }.Activate();
      }
    }


    #endregion RatioInDecimalsToDegreesButton_Pressed


    #region PercentToDegButton_Pressed

    /// <summary>
    /// Treats the text as a percentage grade: "100" gives atan(1) = 45 degrees and "50" gives
    /// 26.57. It parses with the current culture, just like the separator that CommaButton_Pressed
    /// enters.
    /// </summary>
    private void PercentToDegButton_Pressed(object sender, System.EventArgs e)
    {
      try
      {
        this.CalculatorText = Convert.ToString(Math.Round(180.0 * Math.Atan(Convert.ToDouble(this.CalculatorText) / 100) / Math.PI, 2));
      }
      catch
      {
        new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart, this.mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart) { Visible = true }.Activate();
      }
    }


    #endregion PercentToDegButton_Pressed


    #region RemoveSign

    /// <summary>
    /// Deletes from the end of the text and does nothing on empty text. The separator it looks for
    /// depends on the platform: '.' on WinCE, ',' on Win32NT. For example, on Win32NT "12," becomes
    /// "1".
    /// </summary>
    internal void RemoveSign()
    {
      if (this.CalculatorText.Length > 0)
      {
        // NotSupportedOS has no case here, so backspace leaves the text unchanged on those
        // platforms.
        switch (this.TypeOfOperatingSystem)
        {
          case enumTypeOfOperatingSystem.WinCE:
            if (this.CalculatorText.Substring(this.CalculatorText.Length - 1, 1) == ".")//What to do at a dot?
            {
              // A lone separator is one character long, so only that one character is removed.
              if (this.CalculatorText.Length >= 2)
              {
                this.CalculatorText = this.CalculatorText.Remove(this.CalculatorText.Length - 2, 2);//then remove two characters.
              }
              else
              {
                this.CalculatorText = this.CalculatorText.Remove(this.CalculatorText.Length - 1, 1);//then remove one character.
              }

            }
            else
            {
              this.CalculatorText = this.CalculatorText.Remove(this.CalculatorText.Length - 1, 1);
            }
            break;
          case enumTypeOfOperatingSystem.Win32NT:
            if (this.CalculatorText.Substring(this.CalculatorText.Length - 1, 1) == ",")//What to do at a comma?
            {
              if (this.CalculatorText.Length >= 2)
              {
                this.CalculatorText = this.CalculatorText.Remove(this.CalculatorText.Length - 2, 2);//then remove two characters.
              }
              else
              {
                this.CalculatorText = this.CalculatorText.Remove(this.CalculatorText.Length - 1, 1);//then remove one character.
              }
            }
            else
            {
              this.CalculatorText = this.CalculatorText.Remove(this.CalculatorText.Length - 1, 1);
            }
            break;
        }
      }
    }


    #endregion RemoveSign




    #region DisposeAndClose

    /// <summary>
    /// Detaches every handler wired in ButtonSettings and the constructor, disposes the drawing
    /// objects and buttons, and finally closes and disposes the form itself. Every step checks for
    /// null, so the method also works on a form whose constructor did not finish.
    /// </summary>
    internal override void DisposeAndClose()
    {
      if (this.TextGraphics != null)
      {
        TextGraphics.Dispose();
      }

      if (this.TextBitmap != null)
      {
        TextBitmap.Dispose();
      }

      if (this.NextButton != null)
      {
        this.NextButton.Dispose();
      }

      if (this.TextBrush != null)
      {
        this.TextBrush.Dispose();
      }

      if (this.TextPictureBox != null)
      {
        this.TextPictureBox.Dispose();
      }

      if (this.ChosenTextBrush != null)
      {
        this.ChosenTextBrush.Dispose();
      }

      if (this.TextDisplayedNotWrittenBrush != null)
      {
        this.TextDisplayedNotWrittenBrush.Dispose();
      }

      if (this.ChosenBackGroundBrush != null)
      {
        this.ChosenBackGroundBrush.Dispose();
      }

      if (this.OneButton != null)
      {
        this.OneButton.Dispose();
      }

      if (this.RatioToDegreesButton != null)
      {
        this.RatioToDegreesButton.Dispose();
      }

      if (this.PercentToDegButton != null)
      {
        this.PercentToDegButton.Dispose();
      }

      if (this.TwoButton != null)
      {
        this.TwoButton.Dispose();
      }

      if (this.ThreeButton != null)
      {
        this.ThreeButton.Dispose();
      }

      if (this.FourButton != null)
      {
        this.FourButton.Dispose();
      }

      if (this.FiveButton != null)
      {
        this.FiveButton.Dispose();
      }

      if (this.SixButton != null)
      {
        this.SixButton.Dispose();
      }

      if (this.SevenButton != null)
      {
        this.SevenButton.Dispose();
      }


      if (this.EightButton != null)
      {
        this.EightButton.Dispose();
      }

      if (this.NineButton != null)
      {
        this.NineButton.Dispose();
      }

      if (this.ZeroButton != null)
      {
        this.ZeroButton.Dispose();
      }

      if (this.CommaButton != null)
      {
        this.CommaButton.Dispose();
      }

      if (this.BackSpaceButton != null)
      {
        this.BackSpaceButton.Dispose();
      }

      if (this.DividedButton != null)
      {
        this.DividedButton.Dispose();
      }

      if (this.BackButton != null)
      {
        this.BackButton.Dispose();
      }

      if (this.PictureBox_ZalriViaForm != null)
      {
        this.PictureBox_ZalriViaForm.Dispose();
      }

      // Detaching the handlers stops any later event from reaching a form whose bitmap and
      // graphics are already disposed.
      if (this.TextPictureBox != null)
      {
        this.TextPictureBox.MouseUp -= new MouseEventHandler(TextPictureBox_MouseUp);
      }

      if (this.BackButton != null)
      {
        this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
      }

      if (this.NextButton != null)
      {
        this.NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
      }

      if (this.OneButton != null)
      {
        this.OneButton.Pressed -= new System.EventHandler(this.OneButton_Pressed);
      }

      if (this.TwoButton != null)
      {
        this.TwoButton.Pressed -= new System.EventHandler(this.TwoButton_Pressed);
      }

      if (this.ThreeButton != null)
      {
        this.ThreeButton.Pressed -= new System.EventHandler(this.ThreeButton_Pressed);
      }

      if (this.FourButton != null)
      {
        this.FourButton.Pressed -= new System.EventHandler(this.FourButton_Pressed);
      }

      if (this.FiveButton != null)
      {
        this.FiveButton.Pressed -= new System.EventHandler(this.FiveButton_Pressed);
      }

      if (this.SixButton != null)
      {
        this.SixButton.Pressed -= new System.EventHandler(this.SixButton_Pressed);
      }

      if (this.SevenButton != null)
      {
        this.SevenButton.Pressed -= new System.EventHandler(this.SevenButton_Pressed);
      }


      if (this.EightButton != null)
      {
        this.EightButton.Pressed -= new System.EventHandler(this.EightButton_Pressed);
      }

      if (this.NineButton != null)
      {
        this.NineButton.Pressed -= new System.EventHandler(this.NineButton_Pressed);
      }

      if (this.ZeroButton != null)
      {
        this.ZeroButton.Pressed -= new System.EventHandler(this.ZeroButton_Pressed);
      }

      if (this.CommaButton != null)
      {
        this.CommaButton.Pressed -= new System.EventHandler(this.CommaButton_Pressed);
      }

      if (this.BackSpaceButton != null)
      {
        this.BackSpaceButton.Pressed -= new System.EventHandler(this.BackSpaceButton_Pressed);
      }

      if (this.DividedButton != null)
      {
        this.DividedButton.Pressed -= new System.EventHandler(this.DividedButton_Pressed);
      }

      if (this.RatioToDegreesButton != null)
      {
        this.RatioToDegreesButton.Pressed -= new System.EventHandler(this.RatioToDegreesButton_Pressed);
      }

      if (this.PercentToDegButton != null)
      {
        this.PercentToDegButton.Pressed -= new System.EventHandler(this.PercentToDegButton_Pressed);
      }


      //dispose and close all above objects
      if (this.TextGraphics != null)
      {
        TextGraphics.Dispose();
      }

      if (this.TextBitmap != null)
      {
        TextBitmap.Dispose();
      }

      if (this.NextButton != null)
      {
        this.NextButton.Dispose();
      }

      if (this.TextBrush != null)
      {
        this.TextBrush.Dispose();
      }

      if (this.TextPictureBox != null)
      {
        this.TextPictureBox.Dispose();
      }

      if (this.ChosenTextBrush != null)
      {
        this.ChosenTextBrush.Dispose();
      }

      if (this.TextDisplayedNotWrittenBrush != null)
      {
        this.TextDisplayedNotWrittenBrush.Dispose();
      }

      if (this.ChosenBackGroundBrush != null)
      {
        this.ChosenBackGroundBrush.Dispose();
      }
      if (this.OneButton != null)
      {
        this.OneButton.Dispose();
      }

      if (this.TwoButton != null)
      {
        this.TwoButton.Dispose();
      }

      if (this.ThreeButton != null)
      {
        this.ThreeButton.Dispose();
      }

      if (this.FourButton != null)
      {
        this.FourButton.Dispose();
      }
      if (this.FiveButton != null)
      {
        this.FiveButton.Dispose();
      }

      if (this.SixButton != null)
      {
        this.SixButton.Dispose();
      }

      if (this.SevenButton != null)
      {
        this.SevenButton.Dispose();
      }

      if (this.EightButton != null)
      {
        this.EightButton.Dispose();
      }

      if (this.NineButton != null)
      {
        this.NineButton.Dispose();
      }

      if (this.ZeroButton != null)
      {
        this.ZeroButton.Dispose();
      }

      if (this.CommaButton != null)
      {
        this.CommaButton.Dispose();
      }

      if (this.BackSpaceButton != null)
      {
        this.BackSpaceButton.Dispose();
      }

      if (this.DividedButton != null)
      {
        this.DividedButton.Dispose();
      }

      if (this.BackButton != null)
      {
        this.BackButton.Dispose();
      }

      if (this.RatioToDegreesButton != null)
      {
        this.RatioToDegreesButton.Dispose();
      }

      if (this.PercentToDegButton != null)
      {
        this.PercentToDegButton.Dispose();
      }


      if (this.PictureBox_ZalriViaForm != null)
      {
        this.PictureBox_ZalriViaForm.Dispose();
      }

      // The form itself is closed and disposed only after all of its parts.
      UseFulDisposeMethods.CloseAndDispose(this);//Dispose before removing image.
    }


    #endregion



    #region OKToWrite

    /// <summary>
    /// Decides whether another digit may be appended, allowing at most two digits after the decimal
    /// separator in the number being typed. For example, "12,3" allows one more digit, while
    /// "12,34" splits into "12" and "34", whose last part is two characters long, so no more digits
    /// are allowed.
    /// </summary>
    private bool OKToWrite()
    {

      string sLastPartOfSnrButAlpha = this.CalculatorText;

      // Empty text always accepts a digit.
      if (sLastPartOfSnrButAlpha.Length == 0)
      {
        return true;
      }


      // When an operator is present, only the number after it is checked; the first number of a
      // ratio does not limit the second.
      if (this.PlussMinusInTextBox())
      {
        char[] charsToDivideCalculatorText = { ':', '-' };

        string[] divide = this.CalculatorText.Split(charsToDivideCalculatorText);
        if (divide.Length > 0)
        {
          // With ':' or '-' in non-empty text, Split yields at least two pieces, so divide[1] is
          // the part after the operator; "12:3,4" gives "3,4".
          sLastPartOfSnrButAlpha = divide[1];
        }
      }
      // A number without a separator can take any number of integer digits.
      if (!this.CommaOrDotInText(sLastPartOfSnrButAlpha))
      {
        return true;
      }
      else
      {
        char[] charsToDivideFromGeoBx2 = { '.', ',' };

        // Splits at either separator character, whichever one the current culture put in.
        string[] dividedSnrButAlphaSnr2 = sLastPartOfSnrButAlpha.Split(charsToDivideFromGeoBx2);

        if (dividedSnrButAlphaSnr2.Length > 1)
        {
          // Counts the characters after the last separator; two or more means the two-decimal
          // limit has been reached.
          if (dividedSnrButAlphaSnr2[dividedSnrButAlphaSnr2.Length - 1].Length >= 2)
          {
            charsToDivideFromGeoBx2[0] = ':';
            charsToDivideFromGeoBx2[1] = '-';

            return false;
          }
          else
          {
            return true;
          }
        }
        else
        {
          if (dividedSnrButAlphaSnr2[0].Length >= 2)
          {
            return false;
          }
          else
          {
            return true;
          }
        }
      }
    }


    #endregion OKToWrite
  }
}
