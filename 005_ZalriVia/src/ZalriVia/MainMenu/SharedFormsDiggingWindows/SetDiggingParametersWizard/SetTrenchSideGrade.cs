/*
 * Shows one step of a digging-settings flow in which the operator types a trench wall grade into
 * an on-screen calculator over an illustration. The previous form that opened it decides which
 * buttons and labels appear and where Back and Next lead. On Next, the entered text must be
 * nonzero and no more than 90. In the wizard it is put into the shared
 * SetParametersTemporarilyClass and then either passed on to a compass step or written, with the
 * other collected values, to the digging settings. In the settings and summary flows only the
 * grade entry is written. Each successor form is created and shown before this form disposes its
 * buttons, bitmap and calculator and closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using OpenNETCF.WindowsCE;
using OpenNETCF.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard
{
  internal class SetTrenchSideGrade : ZalriViaForm
  {
    PictureBoxButton CalculatorButton;
    /// <summary>
    /// Digging mode. It picks the Next button type and decides whether Next stores trench values or
    /// stores nothing.
    /// </summary>
    Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
    /// <summary>
    /// Illustration bitmap created in DrawPicture. It is disposed in DisposeAndClose.
    /// </summary>
    Bitmap MessageBitmap;
    /// <summary>
    /// Holds the entered text. NextButton_Pressed reads it and writes it to the settings.
    /// </summary>
    Calculator calculator;
    PictureBoxButton BackButton;
    PictureBoxButton NextButton;
    /// <summary>
    /// Passed on to every DiggingSettingsForm this form opens. Only the second constructor sets it,
    /// so forms built with the first constructor pass its default of 0.
    /// </summary>
    int iFirstSelectedIndexDiggSett;
    Size PictureSize;
    Point pPictureLocation;
    /// <summary>
    /// Read once in AddControlsAndCreateObjects. LabelSettings uses them to pick the step label.
    /// </summary>
    bool bLaserSensorInSystem, bCompassInSystem;
    /// <summary>
    /// Values gathered across wizard steps. The first constructor shares the caller's instance so
    /// earlier entries travel along, while the second constructor starts a fresh one.
    /// </summary>
    SetParametersTemporarilyClass setParametersTemporarilyClass;
    /// <summary>
    /// Which form opened this one. It selects the labels, the button kinds and the target of both
    /// Back and Next.
    /// </summary>
    PreviousForm previousFormEnum;
    private System.ComponentModel.IContainer components = null;


    /// <summary>
    /// Wizard entry point: carries the caller's parameter object forward so later steps and the
    /// final store see every earlier entry.
    /// </summary>
    internal SetTrenchSideGrade(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTemporarilyClassIncoming, PreviousForm previousFormEnumIncoming)
    {
      InitializeComponent();

      // These fields must be assigned before AddControlsAndCreateObjects runs, because it reads
      // mainMenuForm and setParametersTemporarilyClass.
      mainMenuForm = mainMenuFormIncoming;
      setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;
      topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
      previousFormEnum = previousFormEnumIncoming;
      mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

      AddControlsAndCreateObjects();
    }


    /// <summary>
    /// Settings entry point: starts with an empty parameter object and remembers the list index so
    /// DiggingSettingsForm can be reopened at it.
    /// </summary>
    internal SetTrenchSideGrade(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, int iFirstSelectedIndexDiggSettIncoming, PreviousForm previousFormIncoming)
    {
      InitializeComponent();

      mainMenuForm = mainMenuFormIncoming;
      setParametersTemporarilyClass = new SetParametersTemporarilyClass();
      topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
      previousFormEnum = previousFormIncoming;
      iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

      mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

      AddControlsAndCreateObjects();
    }


    /// <summary>
    /// Releases buttons, calculator, picture box and bitmap, removes the button handlers, and then
    /// closes the form through UseFulDisposeMethods. The null checks let it run even when
    /// ButtonSettings left a button unset, for example NextButton for SingleGradeDigging in the
    /// wizard.
    /// </summary>
    internal override void DisposeAndClose()
    {
      if (CalculatorButton != null) CalculatorButton.Dispose();
      if (calculator != null) calculator.Dispose();
      if (BackButton != null) BackButton.Dispose();
      if (NextButton != null) NextButton.Dispose();
      if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
      if (MessageBitmap != null) MessageBitmap.Dispose();

      if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
      if (NextButton != null) NextButton.Pressed -= new EventHandler(NextButton_Pressed);

      if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
      if (NextButton != null) NextButton.Pressed -= new EventHandler(NextButton_Pressed);
      if (NextButton != null) NextButton.Pressed -= new EventHandler(NextButton_Pressed);
      if (CalculatorButton != null) CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed);

      if (CalculatorButton != null) CalculatorButton.Dispose();
      if (MessageBitmap != null) MessageBitmap.Dispose();
      if (calculator != null) calculator.Dispose();
      if (BackButton != null) BackButton.Dispose();
      if (NextButton != null) NextButton.Dispose();
      if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();

      // Runs last, after the successor form has already been made visible by the caller.
      UseFulDisposeMethods.CloseAndDispose(this);
    }


    /// <summary>
    /// Builds the screen in a fixed order: device flags first (LabelSettings needs them), then the
    /// calculator, then buttons, labels and picture.
    /// </summary>
    internal override void AddControlsAndCreateObjects()
    {
      try
      {
        pPictureLocation = new Point(10, 110);
        PictureSize = new Size(340, 250);

        // Each flag changes the step label drawn by LabelSettings.
        bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
        bCompassInSystem = mainMenuForm.ex.ReadCompassIncluded();

        calculator = new Calculator(this, 5, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
        // Seeds the calculator with the stored grade, so a wizard step reached again shows the
        // value entered before.
        calculator.Text = setParametersTemporarilyClass.TrenchSideGradeValue;

        ButtonSettings();
        LabelSettings();
        DrawPicture();
      }
      catch (OutOfMemoryException Message)
      {
        MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
        MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
        GC.Collect();
        GC.WaitForPendingFinalizers();
        Message.ToString();

        AddControlsAndCreateObjects();
      }
    }


    /// <summary>
    /// Paints text straight onto the form's graphics surface rather than using label controls.
    /// Every listed previous form gets the current machine mode at the top left, and only the three
    /// wizard sources also get a step label at the right. The instruction line after the switch is
    /// drawn for every value, including unlisted ones.
    /// </summary>
    void LabelSettings()
    {
      switch (previousFormEnum)
      {
        case PreviousForm.MainMenuFormWizard:

          Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

          // Picks one of four step labels. With both compass and laser it draws "6/8", with
          // compass only "5/7", with laser only "6/7", and with neither "5/6".
          if (bCompassInSystem)
          {
            // The x position is the screen width minus the scaled sum of the label's side distance
            // and width, which right-aligns the label.
            if (bLaserSensorInSystem) Graphics_ZalriViaForm.DrawString("6/8", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
            else Graphics_ZalriViaForm.DrawString("5/7", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
          }
          else
          {
            if (bLaserSensorInSystem) Graphics_ZalriViaForm.DrawString("6/7", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
            else Graphics_ZalriViaForm.DrawString("5/6", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
          }
          break;

        // Same drawing as the MainMenuFormWizard case.
        case PreviousForm.DiggingSettingsWizard:
        case PreviousForm.newDiggingsSettingsWizard:

          Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

          if (bCompassInSystem)
          {
            if (bLaserSensorInSystem) Graphics_ZalriViaForm.DrawString("6/8", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
            else Graphics_ZalriViaForm.DrawString("5/7", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
          }
          else
          {
            if (bLaserSensorInSystem) Graphics_ZalriViaForm.DrawString("6/7", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
            else Graphics_ZalriViaForm.DrawString("5/6", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
          }
          break;

        // Settings and summary sources show only the mode text, with no step label.
        case PreviousForm.DiggingSettings:

          Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

          break;

        case PreviousForm.WizardDiggingSettingsSummary:

          Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

          break;

        case PreviousForm.MainMenuWizardSummary:
        case PreviousForm.newDiggingsSettingsWizardSummary:

          Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

          break;
      }
      // Drawn at a fixed (10, 40) whatever the previous form was.
      Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterTrenchWallGrade, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 10, 40);
    }


    /// <summary>
    /// Creates Back, Next and Calculator buttons and hooks their Pressed events. The previous form
    /// picks the regular or wizard kind of button, and in the wizard the digging mode picks the
    /// Next kind.
    /// </summary>
    void ButtonSettings()
    {
      Rectangle back, select, CancelSetting, Delete;

      Point formLocation = this.Location;
      back = new Rectangle(formLocation.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, this.Location.Y +
                           mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight
                           - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                           mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);

      select = new Rectangle(back.X + back.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
      back.Y, mainMenuForm.graphicParameters.SelectButtonWidth,
      mainMenuForm.graphicParameters.SelectButtonHeight);

      CancelSetting = new Rectangle(select.X + select.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
      select.Y, mainMenuForm.graphicParameters.SelectButtonWidth,
      mainMenuForm.graphicParameters.SelectButtonHeight);

      Delete = new Rectangle(CancelSetting.X + CancelSetting.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
      CancelSetting.Y, mainMenuForm.graphicParameters.SelectButtonWidth,
      mainMenuForm.graphicParameters.SelectButtonHeight);

      switch (previousFormEnum)
      {
        // Settings and summary paths: Back returns to DiggingSettingsForm, and Next is a save
        // button because it writes the value at once.
        case PreviousForm.DiggingSettings:
        case PreviousForm.WizardDiggingSettingsSummary:
        case PreviousForm.MainMenuWizardSummary:
        case PreviousForm.newDiggingsSettingsWizardSummary:

          BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
          BackButton.Pressed += new EventHandler(BackButton_Pressed);

          NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
          NextButton.Pressed += new EventHandler(NextButton_Pressed);

          break;

        // Wizard paths: PlaneDigging gets a save button and the other listed modes get a wizard
        // Next button. SingleGradeDigging is not listed, so NextButton stays null for it.
        case PreviousForm.MainMenuFormWizard:
        case PreviousForm.DiggingSettingsWizard:
        case PreviousForm.newDiggingsSettingsWizard:

          BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
          BackButton.Pressed += new EventHandler(BackButton_Pressed);

          switch (topLevelDiggingModeEnum)
          {
            case Possible_Projects_OneDTwoD.PlaneDigging:

              NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
              NextButton.Pressed += new EventHandler(NextButton_Pressed);

              break;

            case Possible_Projects_OneDTwoD.DualGradeDigging:
            case Possible_Projects_OneDTwoD.TrenchDigging:
            case Possible_Projects_OneDTwoD.ProfileDigging:
            case Possible_Projects_OneDTwoD.TrenchWithOffset:

              NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
              NextButton.Pressed += new EventHandler(NextButton_Pressed);

              break;
          }
          break;
      }

      // Created for every previous form, after the switch.
      CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
      CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);
    }


    /// <summary>
    /// Hides and disables this form without disposing it. The same calculator instance is handed to
    /// the degrees converter, which is given this form as well.
    /// </summary>
    void CalculatorButton_Pressed(object sender, EventArgs e)
    {
      this.Enabled = false;
      this.Visible = false;
      ConvertToDegreesCalculatorForm toTrenchWidth = new ConvertToDegreesCalculatorForm(mainMenuForm, this, calculator, false, ConvertToDegreesCalculatorForm.TypeOfValue.TrenchSideGrade);
      toTrenchWidth.Visible = true;
      toTrenchWidth.Activate();
    }


    /// <summary>
    /// Disables the form so no second press starts another navigation. It then opens the previous
    /// step: SetGradeZForm with the shared parameters in the wizard, or DiggingSettingsForm at the
    /// remembered index otherwise. Finally it closes this form.
    /// </summary>
    void BackButton_Pressed(object sender, EventArgs e)
    {
      this.Enabled = false;

      switch (previousFormEnum)
      {
        case PreviousForm.MainMenuFormWizard:
        case PreviousForm.DiggingSettingsWizard:
        case PreviousForm.newDiggingsSettingsWizard:

          SetGradeZForm toSetGradeZ = new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
          toSetGradeZ.Visible = true;
          toSetGradeZ.Activate();

          break;

        case PreviousForm.DiggingSettings:
        case PreviousForm.WizardDiggingSettingsSummary:
        case PreviousForm.MainMenuWizardSummary:
        case PreviousForm.newDiggingsSettingsWizardSummary:

          DiggingSettingsForm toDiggingSettingsForm = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
          toDiggingSettingsForm.Visible = true;
          toDiggingSettingsForm.Activate();

          break;
      }
      // For any unlisted previous form no successor opens, yet the form still closes.
      DisposeAndClose();
    }


    /// <summary>
    /// The settings path of trench setting iIndex: the trench-with-offset group in that mode, else
    /// the trench group. Like the ReturnPath call it makes, it sets ex.bLengthMeasurement.
    /// </summary>
    string TrenchPath(int iIndex)
    {
        return topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.TrenchWithOffset ?
            mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(iIndex, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement) :
            mainMenuForm.ex.ReturnPath_TrenchDigging(iIndex, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement);
    }

    /// <summary>
    /// Checks the entry in two stages: a zero entry opens ValueCanNotBeZeroForm, and a value above
    /// 90 opens AngleMustBeWrongForm. For example "45" passes and "95" is rejected; negative
    /// numbers pass, because only the upper bound is tested. A valid value is then saved or carried
    /// forward according to the previous form and the digging mode.
    /// </summary>
    void NextButton_Pressed(object sender, EventArgs e)
    {
      if (!calculator.EnteredNumberIsZero)
      {
        // The zero test used the calculator's own flag. This conversion is needed only for the
        // upper-bound check.
        double d = ZalriVia_ConvertClass.ToDouble(calculator.Text);
        if (d <= 90)
        {
          // Disabled only on this accepted path. The angle-error path leaves the form enabled,
          // while the zero path disables it.
          this.Enabled = false;

          switch (previousFormEnum)
          {
            case PreviousForm.MainMenuFormWizard:
            case PreviousForm.DiggingSettingsWizard:
            case PreviousForm.newDiggingsSettingsWizard:

              // Only the two trench modes store anything here. Plane, single- and dual-grade fall
              // through with nothing stored, as does the unlisted ProfileDigging, and
              // DisposeAndClose below still closes the form with no successor.
              switch (topLevelDiggingModeEnum)
              {
                case Possible_Projects_OneDTwoD.TrenchDigging:
                case Possible_Projects_OneDTwoD.TrenchWithOffset:

                  // Saved into the shared parameters first, so the compass step or a later return
                  // to this step sees it.
                  setParametersTemporarilyClass.TrenchSideGradeValue = calculator.Text;

                  // Reads the compass flag from ex again instead of using bCompassInSystem.
                  if (mainMenuForm.ex.ReadCompassIncluded())
                  {
                    CompassDirection toDigWidth = new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                    toDigWidth.Visible = true;
                    toDigWidth.Activate();
                  }
                  else
                  {
                    // Without a compass this is the last wizard step, so every collected value is
                    // written to the settings here. Shared index 0 gets the digging mode.
                    mainMenuForm.ex.DigSet_StoreStringValue(
                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0,
                    out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                    mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);


                    // C# evaluates arguments left to right, so TrenchPath sets
                    // ex.bLengthMeasurement for this entry before that field is read as the second
                    // argument.
                    mainMenuForm.ex.DigSet_StoreStringValue(
                    TrenchPath(7),
                    mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue);

                    mainMenuForm.ex.DigSet_StoreStringValue(
                    TrenchPath(10),
                    mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.TrenchWidthValue);

                    // Entry 9 is written as the constant "0", not as a collected value.
                    mainMenuForm.ex.DigSet_StoreStringValue(
                    TrenchPath(9),
                    mainMenuForm.ex.bLengthMeasurement, "0");

                    mainMenuForm.ex.DigSet_StoreStringValue(
                    TrenchPath(0),
                    mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);

                    mainMenuForm.ex.DigSet_StoreStringValue(
                    TrenchPath(14),
                    mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);

                    mainMenuForm.ex.DigSet_StoreStringValue(
                    TrenchPath(13),
                    mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);

                    // UseHeights is passed as both bool arguments.
                    mainMenuForm.ex.DigSet_StoreBoolValue(
                    TrenchPath(12),
                    setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);

                    // Entry 11 holds the new side grade. It is the same entry the settings path
                    // below writes.
                    mainMenuForm.ex.DigSet_StoreStringValue(
                    TrenchPath(11),
                    mainMenuForm.ex.bLengthMeasurement, calculator.Text);

                    mainMenuForm.ex.DigSet_StoreBoolValue(
                    TrenchPath(6),
                    true, true);

                    mainMenuForm.ex.DigSet_StoreBoolValue(
                    TrenchPath(5),
                    false, false);

                    // Shared entry 13 is cleared here and again on the settings path.
                    mainMenuForm.ex.DigSet_StoreBoolValue(
                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,
                    out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),                    
                    false, false);

                    mainMenuForm.ex.DigSet_StoreStringValue(
                    TrenchPath(2),
                    mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);

                    // Inside this branch previousFormEnum is always one of the three wizard
                    // values, so DiggingSettingsForm always opens, at index 0 when the first
                    // constructor was used.
                    switch (previousFormEnum)
                    {
                      case PreviousForm.MainMenuFormWizard:
                      case PreviousForm.DiggingSettingsWizard:
                      case PreviousForm.newDiggingsSettingsWizard:

                        DiggingSettingsForm toDiggingSettingsForm = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                        toDiggingSettingsForm.Visible = true;
                        toDiggingSettingsForm.Activate();

                        break;
                    }
                    // Leaves the mode switch. Both the compass and no-compass branches then reach
                    // DisposeAndClose below.
                    break;

                  }
                  break;

                case Possible_Projects_OneDTwoD.PlaneDigging:
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                case Possible_Projects_OneDTwoD.DualGradeDigging:


                  break;
              }
              DisposeAndClose();

              break;


            // Settings and summary paths write only the grade, at entry 11 of the trench or
            // trench-with-offset group, and leave the other values alone.
            case PreviousForm.DiggingSettings:
            case PreviousForm.WizardDiggingSettingsSummary:
            case PreviousForm.MainMenuWizardSummary:
            case PreviousForm.newDiggingsSettingsWizardSummary:

              switch (topLevelDiggingModeEnum)
              {
                case Possible_Projects_OneDTwoD.TrenchDigging:
                  mainMenuForm.ex.DigSet_StoreStringValue(
                  mainMenuForm.ex.ReturnPath_TrenchDigging(11,
                  out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                  mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                  break;

                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                  mainMenuForm.ex.DigSet_StoreStringValue(
                  mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11,
                  out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                  mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                  break;
                case Possible_Projects_OneDTwoD.PlaneDigging:
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                  break;
              }

              // Cleared for every mode on this path, including the ones that store no grade.
              mainMenuForm.ex.DigSet_StoreBoolValue(
              mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,
              out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
              false, false);

              // Returns to the settings list at the remembered index.
              DiggingSettingsForm toDiggingSettings = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
              toDiggingSettings.Visible = true;
              toDiggingSettings.Activate();
              DisposeAndClose();
              break;
          }
        }
        else
        {
          // The rejected value stays in the calculator. This form is passed to the error form,
          // which can then refer back to it.
          AngleMustBeWrongForm toAngleMustBeWrong = new AngleMustBeWrongForm(this, mainMenuForm);
          toAngleMustBeWrong.Visible = true;
          toAngleMustBeWrong.Activate();
        }
      }
      else
      {
        // A zero entry is rejected before any parsing happens.
        this.Enabled = false;
        ValueCanNotBeZeroForm toValueCanNotBeZero = new ValueCanNotBeZeroForm(this, mainMenuForm);
        toValueCanNotBeZero.Visible = true;
        toValueCanNotBeZero.Activate();
      }
    }


    void DetailsButton_Pressed(object sender, EventArgs e)
    {

    }


    /// <summary>
    /// Loads the illustration, draws the labels again over the form graphics, paints the bitmap
    /// through DrawCalculatorPicture, and refreshes the picture box so the drawing becomes visible.
    /// </summary>
    void DrawPicture()
    {
      MessageBitmap = CalriLio.PNGImageNamed.TrenchWall_Illustration_340x255();

      LabelSettings();
      mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
      PictureBox_ZalriViaForm.Refresh();
    }


    /// <summary>
    /// Disposes the designer container, which is needed only if components was ever created, and
    /// then lets the base class release its own resources.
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
    /// Designer layout. The constructors call it before any field is assigned and then apply the
    /// standard window settings on top.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(638, 455);
      this.Name = "SetTrenchSideGrade";
      this.Text = "SetTrenchSideGrade";
      this.ResumeLayout(false);
    }
  }
}
