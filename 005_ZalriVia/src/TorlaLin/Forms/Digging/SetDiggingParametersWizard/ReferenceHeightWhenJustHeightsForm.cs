/*
 * A form in the digging-parameters flow where the operator sets a reference height with a
 * plus/minus calculator. It shows a prompt and a picture chosen from the reference mode (bucket or
 * laser) and the digging project type. The wizard constructor takes a shared
 * SetParametersTemporarilyClass and reads the reference mode from it. The other constructor reads
 * the mode through the mainMenuForm.ex path methods at index 2. Both then call
 * AddControlsAndCreateObjects, which picks the buttons, fills the calculator and draws. Next and
 * Back route by previousFormEnum: in the wizard the value travels on in the shared object;
 * otherwise it is written back through DigSet_StoreStringValue, and the form returns to
 * DiggingSettingsForm.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.Presentation.Components;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard;

namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard
{
    /// <summary>
    /// One form serves two flows, chosen by the constructor used: wizard (bWizard true) or editing
    /// a saved setting (bWizard false). Each navigation handler opens the next form first and then
    /// calls DisposeAndClose on this one.
    /// </summary>
    public class ReferenceHeightWhenJustHeightsForm : ZalriViaForm
    {
        /// <summary>
        /// Passed back to DiggingSettingsForm on Next and Back in the settings flow. Only the
        /// second constructor sets it; in the wizard constructor it stays 0.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        /// <summary>
        /// Fixed once in the constructor and read by DrawPicture to choose both the prompt text and
        /// the picture.
        /// </summary>
        private ReferenceHeightWhenJustHeightsForm.enumReferenceMode ReferenceMode;
        /// <summary>
        /// Set from ReadLaserIncluded in AddControlsAndCreateObjects.
        /// </summary>
        private bool bLaserSensorInSystem;
        /// <summary>
        /// In the wizard this object is shared with the neighbouring forms. Its ReferenceMode
        /// decides the picture, and Next writes the calculator text into
        /// ReferenceHeightWhenJustHeights before passing the object on. The settings constructor
        /// gives it a fresh instance.
        /// </summary>
        private SetParametersTemporarilyClass setParametersTemporarilyClass;
        /// <summary>
        /// The project type chooses which ReturnPath_ method and index are used for reading and
        /// storing, and which picture is drawn.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Created in AddControlsAndCreateObjects. Its Text is both the starting value shown and
        /// the value saved or passed on by Next.
        /// </summary>
        private Calculator calculator;

        /// <summary>
        /// True only from the wizard constructor. It decides whether wizard Back/Next buttons or
        /// regular Back/Save buttons are created.
        /// </summary>
        private bool bWizard;

        /// <summary>
        /// Drives three switches: where the starting calculator text comes from, what Next does and
        /// where Back goes. A value outside the listed cases gives an empty calculator, and Next
        /// and Back then do nothing.
        /// </summary>
        private PreviousForm previousFormEnum;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wizard entry point. The reference mode comes from the shared object: it is RefBucket
        /// only when its ReferenceMode equals DiggingReferenceModeBucket, and any other value,
        /// including an empty one, becomes RefLaser.
        /// </summary>
        public ReferenceHeightWhenJustHeightsForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTempClassIncoming, PreviousForm previousFormIncoming)
        {
            this.InitializeComponent();
            // This must be set before the next lines, because the comparison below and
            // AddControlsAndCreateObjects both go through mainMenuForm.
            base.mainMenuForm = mainMenuFormIncoming;
            this.setParametersTemporarilyClass = setParametersTempClassIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.bWizard = true;
            if (this.setParametersTemporarilyClass.ReferenceMode == mainMenuForm.ex.DiggingReferenceModeBucket)
            {
                this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefBucket;
            }
            else
            {
                this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefLaser;
            }
            this.previousFormEnum = previousFormIncoming;
            // This runs last because it reads ReferenceMode, bWizard and previousFormEnum, and all
            // three must already be set.
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Settings-flow entry point for editing one stored value. iFirstSelectedIndexDiggSett is
        /// kept so that Next and Back can reopen DiggingSettingsForm with the same selection.
        /// </summary>
        public ReferenceHeightWhenJustHeightsForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, PreviousForm previousFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            this.InitializeComponent();
            base.mainMenuForm = mainMenuFormIncoming;
            this.setParametersTemporarilyClass = new SetParametersTemporarilyClass();
            this.bWizard = false;
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.previousFormEnum = previousFormIncoming;
            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            // Every case reads the string at index 2 of that project type's path and compares it
            // with DiggingReferenceModeBucket; a match gives RefBucket and anything else gives
            // RefLaser. There is no default case, so an unlisted project type leaves ReferenceMode
            // at its zero value, RefLaser.
            switch (this.topLevelDiggingModeEnum)
            {
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    // C# evaluates arguments left to right. ReturnPath_LevelDigging runs first and
                    // writes the out field bLengthMeasurement, so the second argument reads the
                    // flag that call just produced, not an older one.
                    if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefBucket;
                    }
                    else
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefLaser;
                    }
                    break;
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                    if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefBucket;
                    }
                    else
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefLaser;
                    }
                    break;
                case Possible_Projects_OneDTwoD.Bucketdefined:
                    if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefBucket;
                    }
                    else
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefLaser;
                    }
                    break;
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                    if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefBucket;
                    }
                    else
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefLaser;
                    }
                    break;
                case Possible_Projects_OneDTwoD.TrenchDigging:
                    if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefBucket;
                    }
                    else
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefLaser;
                    }
                    break;
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                    if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefBucket;
                    }
                    else
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefLaser;
                    }
                    break;
                case Possible_Projects_OneDTwoD.ProfileDigging:
                    if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefBucket;
                    }
                    else
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefLaser;
                    }
                    break;
                case Possible_Projects_OneDTwoD.CanalDigging:
                    if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefBucket;
                    }
                    else
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefLaser;
                    }
                    break;
                case Possible_Projects_OneDTwoD.WallDigging:
                    if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefBucket;
                    }
                    else
                    {
                        this.ReferenceMode = ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefLaser;
                    }
                    break;
            }
            this.AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Builds the visible content in a fixed order: buttons, calculator, starting text, event
        /// hooks, then the first drawing. DrawPicture runs at the end, once everything it needs
        /// exists.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // Stored in bLaserSensorInSystem; the drawing below does not depend on it.
            this.bLaserSensorInSystem = this.mainMenuForm.ex.ReadLaserIncluded();
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // In the wizard, Back goes to the previous wizard step and Next continues. Otherwise
            // Back returns to the settings list and Next is a Save button of the Calculator type.
            if (this.bWizard)
            {
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            }
            else
            {
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            }
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
            if (this.bWizard)
            {
                this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            }
            else
            {
                this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            }
            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);
            // Stays empty when previousFormEnum matches none of the cases below, so the calculator
            // then starts blank.
            string text = "";
            // Created before the switch because the chosen text is assigned to calculator.Text
            // right after it.
            this.calculator = this.mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);

            switch (this.previousFormEnum)
            {
                // In the wizard the value the user typed earlier, kept as a string in the shared
                // object, is shown again unchanged. A first visit shows whatever the object holds.
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    text = this.setParametersTemporarilyClass.ReferenceHeightWhenJustHeights;
                    break;
                // When editing saved settings, the stored value is read as a float through the
                // project type's path and index, then turned into text via ToString and
                // ReturnStringWithTwoDecimals. Each index here must match the one
                // NextButton_Pressed stores to for the same project type.
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
				case PreviousForm.newDiggingsSettingsWizardSummary:				
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            text = UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(9, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            text = UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;
                        // Bucketdefined has no stored reference height here, so it starts empty,
                        // and NextButton_Pressed stores nothing for it.
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            text = "";
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            text = UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            text = UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            text = UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            text = UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            text = UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            text = UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;
                    }
                    break;
            }
            // The starting text is in place before the plus/minus handlers are hooked up.
            this.calculator.Text = text;
            this.calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(this.calculator_PlussButtonPressed);
            this.calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(this.calculator_MinusButtonPressed);

            this.DrawPicture();
        }

        /// <summary>
        /// Repaints the whole form: the tracking header, a prompt for the reference mode, then a
        /// picture for the mode and project type. The picture box is refreshed last so all of this
        /// appears together.
        /// </summary>
        private void DrawPicture()
        {
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            // The enum has only two members, so either the bucket prompt or the laser prompt is
            // drawn. A value that is neither would draw no prompt.
            ReferenceHeightWhenJustHeightsForm.enumReferenceMode enumReferenceMode = this.ReferenceMode;
            if (enumReferenceMode != ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefLaser)
            {
                if (enumReferenceMode == ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefBucket)
                {
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket, this.Graphics_ZalriViaForm);
                }
            }
            else
            {
                this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser, this.Graphics_ZalriViaForm);
            }


            // Same mode check as above, this time picking the picture. Project types that share a
            // picture fall through together: single grade, dual grade and bucket-defined; trench
            // and trench with offset; canal and wall.
            enumReferenceMode = this.ReferenceMode;
            if (enumReferenceMode != ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefLaser)
            {
                if (enumReferenceMode == ReferenceHeightWhenJustHeightsForm.enumReferenceMode.RefBucket)
                {
                    // For bucket reference the ContourHeight picture for the project type is
                    // drawn. Any other project type hits the default case and draws no picture.
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.HorizontalPlane_ContourHeight_540x395(), this.Graphics_ZalriViaForm);
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.SingleGrade_ContourHeight_540x395(), this.Graphics_ZalriViaForm);
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.Profile_ContourHeight_540x395(), this.Graphics_ZalriViaForm);
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.Trench_ContourHeight_540x395(), this.Graphics_ZalriViaForm);
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                        case Possible_Projects_OneDTwoD.WallDigging:
                            this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.Canal_ContourHeight_540x395(), this.Graphics_ZalriViaForm);
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                // For laser reference the matching RefLaser picture is drawn. Trench types use the
                // outside-laser variant, and the default case draws nothing.
                switch (this.topLevelDiggingModeEnum)
                {
                    case Possible_Projects_OneDTwoD.PlaneDigging:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.HorizontalPlane_RefLaser_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.SingleGradeDigging:
                    case Possible_Projects_OneDTwoD.DualGradeDigging:
                    case Possible_Projects_OneDTwoD.Bucketdefined:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.SingleGrade_Plus_RefLaser_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.ProfileDigging:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.Profile_RefLaser_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.TrenchDigging:
                    case Possible_Projects_OneDTwoD.TrenchWithOffset:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.Trench_Outside_RefLaser_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.CanalDigging:
                    case Possible_Projects_OneDTwoD.WallDigging:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.Canal_RefLaser_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    default:
                        break;
                }
            }

            // Without this refresh, what was drawn on Graphics_ZalriViaForm would not show until
            // the picture box repaints on its own.
            this.PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// The drawing does not read the calculator value, so a plus or minus press repaints the
        /// same prompt and picture.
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
        /// Saves or forwards the calculator text, depending on the flow, then opens the next form
        /// and closes this one. Other previousFormEnum values leave the form open and do nothing.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            switch (this.previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // The value is stored as the calculator's raw text. For example "1.25" goes
                    // into the shared object unchanged, and the next wizard step,
                    // DiggingHeightWhenJustHeightsForm, receives that same object.
                    this.setParametersTemporarilyClass.ReferenceHeightWhenJustHeights = this.calculator.Text;
                    new DiggingHeightWhenJustHeightsForm(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum)
                    {
                        Visible = true
                    }.Activate();
                    // Called after the next form is visible and active, so there is always a form
                    // on screen.
                    this.DisposeAndClose();
                    break;
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
				case PreviousForm.newDiggingsSettingsWizardSummary:				
                    // Writes the text back at the same path and index the value was read from in
                    // AddControlsAndCreateObjects: 9 for plane, 11 for single grade, 12 for dual
                    // grade and profile, 13 for trench, trench offset, canal and wall.
                    // Bucketdefined has no case, so nothing is stored for it and only the return
                    // to DiggingSettingsForm happens.
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(9, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                            break;
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                            break;
                    }
                    // Reopens the settings list with the index received in the constructor, so the
                    // same entry is selected again.
                    new DiggingSettingsForm(this.mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum)
                    {
                        Visible = true
                    }.Activate();
                    this.DisposeAndClose();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Goes back without saving. In the wizard the calculator text is not copied into
        /// setParametersTemporarilyClass, so an edit made on this screen is lost when the user
        /// steps back.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            PreviousForm previousForm = this.previousFormEnum;
            switch (previousForm)
            {
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // The previous wizard step depends on the project type: the trench types came
                    // from WhereToReferencForm, all others from DiggingHeightOrJustHeightsForm.
                    // Both get the same shared object and previousFormEnum, so the wizard can
                    // continue from there.
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            new WhereToReferencForm(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum)
                            {
                                Visible = true
                            }.Activate();
                            this.DisposeAndClose();
                            break;
                        default:
                            {
                                // The form is activated before it is made visible, the reverse of
                                // the other branches.
                                var digForm = new DiggingHeightOrJustHeightsForm(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                                digForm.Activate();
                                digForm.Visible = true;
                                this.DisposeAndClose();
                                break;
                            }
                    }
                    break;
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
				case PreviousForm.newDiggingsSettingsWizardSummary:				
                    // In the settings flow Back returns to the list without storing anything, just
                    // as Save does for Bucketdefined.
                    new DiggingSettingsForm(this.mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum)
                    {
                        Visible = true
                    }.Activate();
                    this.DisposeAndClose();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Unhooks every handler before disposing the controls, so a late Pressed or plus/minus
        /// event cannot reach a disposed form. Removing with a new delegate works because delegates
        /// compare equal by target and method. Each field is null-checked, because the method may
        /// run before AddControlsAndCreateObjects has created everything.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            }
            if (this.calculator != null)
            {
                this.calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(this.calculator_PlussButtonPressed);
            }
            if (this.calculator != null)
            {
                this.calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(this.calculator_MinusButtonPressed);
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (this.calculator != null)
            {
                this.calculator.Dispose();
            }
            // The form itself is closed and disposed last, after its child controls.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Standard designer pattern: the components container is disposed only on an explicit
        /// dispose, and the base class disposes the rest.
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
        /// Sets only DPI scaling, scrolling and a 638x455 client size. All visible content comes
        /// from AddControlsAndCreateObjects and DrawPicture.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            base.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The form's own view of the stored reference mode. RefLaser is the first member and so
        /// the zero value, which is what ReferenceMode holds if no constructor branch assigns it.
        /// </summary>
        public enum enumReferenceMode
        {
            RefLaser,
            RefBucket
        }
    }
}
