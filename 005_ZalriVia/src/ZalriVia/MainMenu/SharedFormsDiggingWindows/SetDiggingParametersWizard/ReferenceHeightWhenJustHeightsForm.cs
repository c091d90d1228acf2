/*
 * Shows one step of the digging-parameter setup: the user enters a reference height on a
 * plus/minus calculator, with a picture chosen by reference mode (bucket or laser) and digging
 * mode. The first constructor is for the wizard path and carries a SetParametersTemporarilyClass
 * from page to page. The second is for the settings path and reads the reference mode and the
 * stored height through mainMenuForm.ex. Both constructors end in AddControlsAndCreateObjects,
 * which builds the buttons and calculator, fills in the starting text and draws. Next and Back
 * route on previousFormEnum to the following or preceding form, then tear this one down through
 * DisposeAndClose.
 */
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard
{
  using ZalriVia.GraphicClasses;
  using ZalriVia.GraphicClasses.NewGraphicClasses;
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  internal class ReferenceHeightWhenJustHeightsForm : ZalriViaForm
  {
    private IContainer components;
    /// <summary>
    /// Row index handed back to DiggingSettingsForm on the settings path. The wizard constructor
    /// never sets it, so it stays 0 there, and only the settings-path branches of Next and Back
    /// read it.
    /// </summary>
    private int iFirstSelectedIndexDiggSett;
    private PictureBoxButton BackButton;
    private PictureBoxButton NextButton;
    /// <summary>
    /// Chooses both the instruction text and the picture in DrawPicture. It defaults to RefLaser
    /// (0) whenever a constructor leaves it unset.
    /// </summary>
    private enumReferenceMode ReferenceMode;
    private bool bLaserSensorInSystem;
    /// <summary>
    /// On the wizard path this object is shared with the neighbouring wizard forms, which read and
    /// write it. On the settings path it is a fresh, unshared instance.
    /// </summary>
    private SetParametersTemporarilyClass setParametersTemporarilyClass;
    /// <summary>
    /// Chooses which ReturnPath_* method and setting index is used for reading and storing, and
    /// which picture is drawn.
    /// </summary>
    private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
    private Calculator calculator;
    /// <summary>
    /// True only from the wizard constructor. It selects wizard Back/Next buttons instead of the
    /// regular Back and Save buttons.
    /// </summary>
    private bool bWizard;
    /// <summary>
    /// Routes all navigation. Wizard values keep data in setParametersTemporarilyClass, settings
    /// values persist it through mainMenuForm.ex, and any other value makes Next and Back do
    /// nothing.
    /// </summary>
    private PreviousForm previousFormEnum;

    /// <summary>
    /// Releases the designer container when disposing is true, then lets the base form release the
    /// rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Sets only the form frame: DPI autoscaling, scrolling, and a client size of 638 by 455 pixels
    /// (0x27e by 0x1c7). All controls are added later by AddControlsAndCreateObjects.
    /// </summary>
    private void InitializeComponent()
    {
      base.SuspendLayout();
      base.AutoScaleDimensions = new SizeF(96f, 96f);
      base.AutoScaleMode = AutoScaleMode.Dpi;
      base.AutoScroll = true;
      base.ClientSize = new Size(0x27e, 0x1c7);
      base.Name = "ChooseTypeOfZalriViaWorkForm";
      this.Text = "ChooseTypeOfZalriViaWorkForm";
      base.ResumeLayout(false);
    }

    /// <summary>
    /// Wizard-path constructor. It keeps the caller's temporary parameter object so the value
    /// entered here travels on to the next wizard page.
    /// </summary>
    internal ReferenceHeightWhenJustHeightsForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming,
      SetParametersTemporarilyClass setParametersTempClassIncoming, PreviousForm previousFormIncoming)
    {
      this.InitializeComponent();
      base.mainMenuForm = mainMenuFormIncoming;
      this.setParametersTemporarilyClass = setParametersTempClassIncoming;
      this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
      // Must be set before AddControlsAndCreateObjects runs, since that method picks the button
      // types from it.
      this.bWizard = true;

      // Only an exact match with ex.DiggingReferenceModeBucket gives bucket mode. Any other value,
      // including an empty one, falls to laser.
      if (this.setParametersTemporarilyClass.ReferenceMode == this.mainMenuForm.ex.DiggingReferenceModeBucket)
      {
        this.ReferenceMode = enumReferenceMode.RefBucket;
      }
      else
      {
        this.ReferenceMode = enumReferenceMode.RefLaser;
      }
      this.previousFormEnum = previousFormIncoming;
      // Runs last, because it reads mainMenuForm, bWizard, previousFormEnum and ReferenceMode, all
      // of which are assigned above.
      this.AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Settings-path constructor. It reads the reference mode for the given digging mode from
    /// stored settings instead of from a wizard object.
    /// </summary>
    internal ReferenceHeightWhenJustHeightsForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming,
      PreviousForm previousFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
    {
      this.InitializeComponent();
      this.mainMenuForm = mainMenuFormIncoming;
      this.setParametersTemporarilyClass = new SetParametersTemporarilyClass();
      this.bWizard = false;
      this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
      this.previousFormEnum = previousFormIncoming;

      this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

      // Digging modes with no case here leave ReferenceMode at its default, RefLaser.
      switch (this.topLevelDiggingModeEnum)
      {
        case Possible_Projects_OneDTwoD.PlaneDigging:
          {
            // Setting index 2 holds the reference mode for each digging mode in this switch. C#
            // evaluates arguments left to right, so the ReturnPath call fills
            // ex.bLengthMeasurement before the second argument reads it, and the read uses the
            // fresh value.
            string CompareString = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
            if (CompareString == this.mainMenuForm.ex.DiggingReferenceModeBucket)
            {
              this.ReferenceMode = enumReferenceMode.RefBucket;
            }
            else
            {
              this.ReferenceMode = enumReferenceMode.RefLaser;
            }
          } break;
        case Possible_Projects_OneDTwoD.SingleGradeDigging:
          {
            // Same read as the plane case, using the single-grade path at index 2.
            string CompareString = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
            if (CompareString == this.mainMenuForm.ex.DiggingReferenceModeBucket)
            {
              this.ReferenceMode = enumReferenceMode.RefBucket;
            }
            else
            {
              this.ReferenceMode = enumReferenceMode.RefLaser;
            }
          } break;
        case Possible_Projects_OneDTwoD.Bucketdefined:
          {
            // Same read, using the bucket-defined path at index 2.
            string CompareString = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
            if (CompareString == this.mainMenuForm.ex.DiggingReferenceModeBucket)
            {
              this.ReferenceMode = enumReferenceMode.RefBucket;
            }
            else
            {
              this.ReferenceMode = enumReferenceMode.RefLaser;
            }
          } break;
        case Possible_Projects_OneDTwoD.DualGradeDigging:
          {
            // Same read, using the dual-grade path at index 2.
            string CompareString = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
            if (CompareString == this.mainMenuForm.ex.DiggingReferenceModeBucket)
            {
              this.ReferenceMode = enumReferenceMode.RefBucket;
            }
            else
            {
              this.ReferenceMode = enumReferenceMode.RefLaser;
            }
          } break;
        case Possible_Projects_OneDTwoD.TrenchDigging:
          {
            // Same read, using the trench path at index 2.
            string CompareString = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
            if (CompareString == this.mainMenuForm.ex.DiggingReferenceModeBucket)
            {
              this.ReferenceMode = enumReferenceMode.RefBucket;
            }
            else
            {
              this.ReferenceMode = enumReferenceMode.RefLaser;
            }
          } break;
        case Possible_Projects_OneDTwoD.TrenchWithOffset:
          {
            // Same read, using the trench-with-offset path at index 2.
            string CompareString = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
            if (CompareString == this.mainMenuForm.ex.DiggingReferenceModeBucket)
            {
              this.ReferenceMode = enumReferenceMode.RefBucket;
            }
            else
            {
              this.ReferenceMode = enumReferenceMode.RefLaser;
            }
          } break;
        case Possible_Projects_OneDTwoD.ProfileDigging:
          {
            // Same read, using the profile path at index 2.
            string CompareString = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
            if (CompareString == this.mainMenuForm.ex.DiggingReferenceModeBucket)
            {
              this.ReferenceMode = enumReferenceMode.RefBucket;
            }
            else
            {
              this.ReferenceMode = enumReferenceMode.RefLaser;
            }
          } break;
        case Possible_Projects_OneDTwoD.CanalDigging:
          {
            // Same read, using the canal path at index 2.
            string CompareString = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
            if (CompareString == this.mainMenuForm.ex.DiggingReferenceModeBucket)
            {
              this.ReferenceMode = enumReferenceMode.RefBucket;
            }
            else
            {
              this.ReferenceMode = enumReferenceMode.RefLaser;
            }
          } break;
        case Possible_Projects_OneDTwoD.WallDigging:
          {
            // Same read, using the wall path at index 2.
            string CompareString = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
            if (CompareString == this.mainMenuForm.ex.DiggingReferenceModeBucket)
            {
              this.ReferenceMode = enumReferenceMode.RefBucket;
            }
            else
            {
              this.ReferenceMode = enumReferenceMode.RefLaser;
            }
          } break;
      }

      // Called only after the switch, so the first drawing already uses the resolved
      // ReferenceMode.
      this.AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Builds the window, the buttons and the calculator, seeds the calculator text, and draws
    /// once. Both constructors call it as their final step.
    /// </summary>
    internal override void AddControlsAndCreateObjects()
    {
      // Read again on every call from the settings behind mainMenuForm.ex.
      this.bLaserSensorInSystem = this.mainMenuForm.ex.ReadLaserIncluded();

      //First the standard window settings
      this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
      //Second the back button
      if (this.bWizard)
      {
        // Wizard and settings paths get different button pairs. The handlers wired below are the
        // same either way, and NextButton_Pressed decides from previousFormEnum whether to move on
        // or to save.
        this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
      }
      else
      {
        this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
      }
      this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
      //Third the Next Button
      if (this.bWizard)
      {
        this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
      }
      else
      {
        this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
      }
      this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);

      // Stays empty for any previousFormEnum value not listed below, so the calculator then starts
      // blank.
      string tempString = "";
      // The calculator must exist before the switch, because its Text is assigned right after the
      // switch ends.
      this.calculator = this.mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
      switch (this.previousFormEnum)
      {
        case PreviousForm.MainMenuFormWizard:
        case PreviousForm.DiggingSettingsWizard:
        case PreviousForm.newDiggingsSettingsWizard:
          {
            // On the wizard path the last value entered on this page, kept in the shared object,
            // is shown again, for example after the user comes back from a later page.
            tempString = this.setParametersTemporarilyClass.ReferenceHeightWhenJustHeights;
          } break;
        case PreviousForm.DiggingSettings:
        case PreviousForm.WizardDiggingSettingsSummary:
        case PreviousForm.MainMenuWizardSummary:
        case PreviousForm.newDiggingsSettingsWizardSummary:
          {
            switch (this.topLevelDiggingModeEnum)
            {
              case Possible_Projects_OneDTwoD.PlaneDigging:
                {
                  // The settings indexes read here (9, 11, 12, 13) match the ones
                  // NextButton_Pressed stores to for each mode, so a saved value is read back from
                  // the same setting. The float passes through ToString, which follows the current
                  // culture, before it is formatted to two decimals.
                  float tempFloat = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                  tempString = UsefulStringMethods.ReturnStringWithTwoDecimals(tempFloat.ToString());
                }
                break;
              case Possible_Projects_OneDTwoD.SingleGradeDigging:
                {
                  float tempFloat = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                  tempString = UsefulStringMethods.ReturnStringWithTwoDecimals(tempFloat.ToString());
                } break;
              case Possible_Projects_OneDTwoD.Bucketdefined:
                {
                  // Bucket-defined mode reads no stored height on this path, so the calculator
                  // starts blank.
                  tempString = "";
                } break;
              case Possible_Projects_OneDTwoD.DualGradeDigging:
                {
                  float tempFloat = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                  tempString = UsefulStringMethods.ReturnStringWithTwoDecimals(tempFloat.ToString());
                } break;
              case Possible_Projects_OneDTwoD.TrenchDigging:
                {
                  float tempFloat = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                  tempString = UsefulStringMethods.ReturnStringWithTwoDecimals(tempFloat.ToString());
                } break;
              case Possible_Projects_OneDTwoD.TrenchWithOffset:
                {
                  float tempFloat = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                  tempString = UsefulStringMethods.ReturnStringWithTwoDecimals(tempFloat.ToString());
                } break;
              case Possible_Projects_OneDTwoD.ProfileDigging:
                {
                  float tempFloat = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                  tempString = UsefulStringMethods.ReturnStringWithTwoDecimals(tempFloat.ToString());
                } break;
              case Possible_Projects_OneDTwoD.CanalDigging:
                {
                  float tempFloat = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                  tempString = UsefulStringMethods.ReturnStringWithTwoDecimals(tempFloat.ToString());
                } break;
              case Possible_Projects_OneDTwoD.WallDigging:
                {
                  float tempFloat = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                  tempString = UsefulStringMethods.ReturnStringWithTwoDecimals(tempFloat.ToString());
                } break;
            }
          } break;
      }
      // Sets the starting text for both paths in one place.
      this.calculator.Text = tempString;
      // Both plus and minus presses are hooked to a redraw. DisposeAndClose removes these handlers
      // again.
      this.calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(this.calculator_PlussButtonPressed);
      this.calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(this.calculator_MinusButtonPressed);

      this.DrawPicture();
    }

    /// <summary>
    /// Draws the header, the instruction text and the picture onto the form's graphics, then
    /// refreshes the picture box. It reads only ReferenceMode and topLevelDiggingModeEnum, never
    /// the calculator value.
    /// </summary>
    private void DrawPicture()
    {
      //Static Text
      this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

      // Only the two reference modes have text. The enum has no other member, so one of these
      // branches always draws.
      switch (this.ReferenceMode)
      {
        case enumReferenceMode.RefBucket:
          this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket, this.Graphics_ZalriViaForm); break;
        case enumReferenceMode.RefLaser:
          this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser, this.Graphics_ZalriViaForm); break;
      }
      //Images
      switch (ReferenceMode)
      {
        // Digging modes share pictures in groups: single grade, dual grade and bucket-defined use
        // the single-grade image, trench and trench-with-offset share one, and canal and wall
        // share one. A mode with no case draws no picture.
        case enumReferenceMode.RefBucket:
          switch (this.topLevelDiggingModeEnum)
          {
            case Possible_Projects_OneDTwoD.PlaneDigging:
              this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.HorizontalPlane_ContourHeight_540x395(), this.Graphics_ZalriViaForm);
              break;
            case Possible_Projects_OneDTwoD.SingleGradeDigging:
            case Possible_Projects_OneDTwoD.DualGradeDigging:
            case Possible_Projects_OneDTwoD.Bucketdefined:
              this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.SingleGrade_ContourHeight_540x395(), this.Graphics_ZalriViaForm);
              break;
            case Possible_Projects_OneDTwoD.ProfileDigging:
              this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Profile_ContourHeight_540x395(), this.Graphics_ZalriViaForm);
              break;
            case Possible_Projects_OneDTwoD.TrenchDigging:
            case Possible_Projects_OneDTwoD.TrenchWithOffset:
              this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Trench_ContourHeight_540x395(), this.Graphics_ZalriViaForm);
              break;
            case Possible_Projects_OneDTwoD.CanalDigging:
            case Possible_Projects_OneDTwoD.WallDigging:
              this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Canal_ContourHeight_540x395(), this.Graphics_ZalriViaForm);
              break;
          } break;
        // Same grouping as the bucket branch, using the laser-reference images.
        case enumReferenceMode.RefLaser:
          switch (this.topLevelDiggingModeEnum)
          {
            case Possible_Projects_OneDTwoD.PlaneDigging:
              this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.HorizontalPlane_RefLaser_540x395(), this.Graphics_ZalriViaForm);
              break;
            case Possible_Projects_OneDTwoD.SingleGradeDigging:
            case Possible_Projects_OneDTwoD.DualGradeDigging:
            case Possible_Projects_OneDTwoD.Bucketdefined:
              this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.SingleGrade_Plus_RefLaser_540x395(), this.Graphics_ZalriViaForm);
              break;
            case Possible_Projects_OneDTwoD.ProfileDigging:
              this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Profile_RefLaser_540x395(), this.Graphics_ZalriViaForm);
              break;
            case Possible_Projects_OneDTwoD.TrenchDigging:
            case Possible_Projects_OneDTwoD.TrenchWithOffset:
              this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Trench_Outside_RefLaser_540x395(), this.Graphics_ZalriViaForm);
              break;
            case Possible_Projects_OneDTwoD.CanalDigging:
            case Possible_Projects_OneDTwoD.WallDigging:
              this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Canal_RefLaser_540x395(), this.Graphics_ZalriViaForm);
              break;
          }
          break;
      }
      // Without this refresh, the drawing on the form's graphics would not show in the picture box
      // until it repainted for some other reason.
      this.PictureBox_ZalriViaForm.Refresh();
    }

    /// <summary>
    /// DrawPicture does not depend on the calculator value, so each press repaints the same text
    /// and image.
    /// </summary>
    private void calculator_MinusButtonPressed(object sender, EventArgs e)
    {
      this.DrawPicture();
    }

    private void calculator_PlussButtonPressed(object sender, EventArgs e)
    {
      this.DrawPicture();
    }

    /// <summary>
    /// Wizard values store the calculator text into the shared object and advance. Settings values
    /// persist the text and return to the settings list. Any other value leaves the form open and
    /// unchanged.
    /// </summary>
    private void NextButton_Pressed(object sender, EventArgs e)
    {
      switch (this.previousFormEnum)
      {
        case PreviousForm.MainMenuFormWizard:
        case PreviousForm.DiggingSettingsWizard:
        // The text is stored before the next form is built, so that form receives the updated
        // shared object.
        case PreviousForm.newDiggingsSettingsWizard:
          {
            //Store
            this.setParametersTemporarilyClass.ReferenceHeightWhenJustHeights = this.calculator.Text;
            //Change Page
            DiggingHeightWhenJustHeightsForm temp = new DiggingHeightWhenJustHeightsForm(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
            temp.Visible = true;
            temp.Activate();
            //Exit Down
            this.DisposeAndClose();
            return;
          }
        case PreviousForm.DiggingSettings:
        case PreviousForm.WizardDiggingSettingsSummary:
        case PreviousForm.MainMenuWizardSummary:
        case PreviousForm.newDiggingsSettingsWizardSummary:
          {
            // Stores the raw calculator text, not reformatted, using the same per-mode index the
            // settings-path read in AddControlsAndCreateObjects uses. Bucket-defined has no case
            // here, so nothing is stored for it before returning.
            switch (this.topLevelDiggingModeEnum)
            {
              case Possible_Projects_OneDTwoD.PlaneDigging:
                {
                  //Store
                  this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                } break;
              case Possible_Projects_OneDTwoD.TrenchDigging:
                {
                  //Store
                  this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                } break;
              case Possible_Projects_OneDTwoD.TrenchWithOffset:
                {
                  //Store
                  this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                } break;
              case Possible_Projects_OneDTwoD.SingleGradeDigging:
                {
                  //Store
                  this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                } break;
              case Possible_Projects_OneDTwoD.DualGradeDigging:
                {
                  //Store
                  this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                } break;
              case Possible_Projects_OneDTwoD.ProfileDigging:
                {
                  // Store
                  this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                } break;
              case Possible_Projects_OneDTwoD.CanalDigging:
                {
                  // Store
                  this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                } break;
              case Possible_Projects_OneDTwoD.WallDigging:
                {
                  // Store
                  this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                } break;
            }
            //Change Page
            DiggingSettingsForm temp = new DiggingSettingsForm(this.mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum);
            temp.Visible = true;
            temp.Activate();
            //Exit Down
            this.DisposeAndClose();
            return;
          }
      }
    }

    /// <summary>
    /// On the wizard path the calculator text is not stored, so a value entered here is dropped
    /// when going back. On the settings path the form returns to the settings list without saving.
    /// </summary>
    private void BackButton_Pressed(object sender, EventArgs e)
    {
      switch (this.previousFormEnum)
      {
        case PreviousForm.MainMenuFormWizard:
        case PreviousForm.DiggingSettingsWizard:
        case PreviousForm.newDiggingsSettingsWizard:
          {
            // Profile and canal modes go back to WhereToReferencForm. Every other mode goes back
            // to DiggingHeightOrJustHeightsForm. Both receive the same shared object and
            // previousFormEnum.
            switch (this.topLevelDiggingModeEnum)
            {
              case Possible_Projects_OneDTwoD.ProfileDigging:
              case Possible_Projects_OneDTwoD.CanalDigging:
                {
                  WhereToReferencForm temp = new WhereToReferencForm(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                  temp.Visible = true;
                  temp.Activate();
                  this.DisposeAndClose();
                } break;
              default:
                {
                  //Different Screen and go down
                  DiggingHeightOrJustHeightsForm temp = new DiggingHeightOrJustHeightsForm(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                  temp.Activate();
                  temp.Visible = true;
                  this.DisposeAndClose();
                } break;
            }
            // Each branch above has already closed this form, so returning here stops any further
            // step.
            return;
          }
        case PreviousForm.DiggingSettings:
        case PreviousForm.WizardDiggingSettingsSummary:
        case PreviousForm.MainMenuWizardSummary:
        case PreviousForm.newDiggingsSettingsWizardSummary:
          {
            //Change Page
            DiggingSettingsForm temp = new DiggingSettingsForm(this.mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum);
            temp.Visible = true;
            temp.Activate();
            //Exit Down
            this.DisposeAndClose();
            return;
          }
      }
    }

    /// <summary>
    /// Removes this form's event handlers first, then disposes the picture box, the buttons and the
    /// calculator, and finally closes and disposes the form. Removing with a new delegate works
    /// because delegates compare equal by target and method. The null checks let it run even if
    /// AddControlsAndCreateObjects did not create every control.
    /// </summary>
    internal override void DisposeAndClose()
    {
      // Removing the handlers first means the controls no longer hold a reference to this form
      // through their events.
      if (this.BackButton != null) { this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed); }
      if (this.NextButton != null) { this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed); }
      if (this.calculator != null) { this.calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(this.calculator_PlussButtonPressed); }
      if (this.calculator != null) { this.calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(this.calculator_MinusButtonPressed); }

      if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
      if (this.BackButton != null) { this.BackButton.Dispose(); }
      if (this.NextButton != null) { this.NextButton.Dispose(); }
      if (this.calculator != null) { this.calculator.Dispose(); }

      UseFulDisposeMethods.CloseAndDispose(this);
    }

    /// <summary>
    /// RefLaser is 0, so it is the value ReferenceMode holds before any assignment.
    /// </summary>
    private enum enumReferenceMode
    {
      RefLaser = 0,
      RefBucket = 1,
    }
  }
}
