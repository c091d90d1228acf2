/*
 * Builds a settings screen for one digging mode. Each constructor records the calling menu form,
 * the first selected index and the digging mode, and sets which screen the form was opened from,
 * then calls AddControlsAndCreateObjects. That method reads stored values through mainMenuForm.ex,
 * including whether any settings exist, whether reference heights are used, the reference mode,
 * and whether laser and compass are present. Only then does it create the buttons, labels and list
 * box, because ButtonSettings depends on previousFormEnum and bNoSettingsEverSet. The New button
 * replaces this form with a ChangeDiggingModeForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalraZo.XmlSerializing.ControlsSerializing;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingSettings;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.WizardForms;
using ImportLocalisationFromXMLCE;
using ZalriVia.AppLanguageSettingsForm;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
    internal partial class DiggingSettingsForm : GraphicClasses.ZalriViaForm
    {
        #region Fields
        private System.ComponentModel.IContainer components;
        private GraphicClasses.PictureBoxButton SelectButton;
        private GraphicClasses.PictureBoxButton BackButton;
        private GraphicClasses.PictureBoxButton DetailsButton;
        private GraphicClasses.PictureBoxButton NewJobButton;
        private GraphicClasses.TwoColumnListBox SettingsListBox;
        /// <summary>
        /// Decides which button set ButtonSettings creates; it holds the remapped value from the
        /// first constructor, not always the raw value the caller passed.
        /// </summary>
        private PreviousForm previousFormEnum;
        /// <summary>
        /// Selects which ReturnPath_ method and index AddControlsAndCreateObjects uses to read the
        /// stored settings.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Filled by AddControlsAndCreateObjects before ButtonSettings, LabelSettings and
        /// ListBoxSettings run.
        /// </summary>
        private bool bLaserSensorInSystem;
        private bool bCompassInSystem;
        /// <summary>
        /// Set to Bucket only when the stored reference mode string equals
        /// ex.DiggingReferenceModeBucket; any other string gives Laser.
        /// </summary>
        private ReferenceMode refMode;
        private bool bReferenceHeightsUsed;
        /// <summary>
        /// Initial selection index as passed by the caller to either constructor.
        /// </summary>
        private int iFirstSelected;
        /// <summary>
        /// Becomes true only in PlaneDigging mode, when the stored flag read there is false;
        /// ButtonSettings then hides SelectButton.
        /// </summary>
        private bool bNoSettingsEverSet;
        #endregion   //end fields

        #region Dispose
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then always lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Sets only DPI scaling, scrolling and size; the buttons and list are added later by
        /// AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // DiggingSettingsForm
            // 
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F,96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "DiggingSettingsForm";
            this.Text = "DiggingSettingsForm";
            this.ResumeLayout(false);
        }
        #region Constructor - internal DiggingSettingsForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSett, PreviousForm previousFormIncoming)
        private string sDiggingMode = "";
        /// <summary>
        /// Wizard-side constructor. Example: a caller passing PreviousForm.none ends with
        /// previousFormEnum = MainMenuWizardSummary, which ButtonSettings treats as a wizard case
        /// and gives a Save button instead of a Back button.
        /// </summary>
        internal DiggingSettingsForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSett, PreviousForm previousFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iFirstSelected = iFirstSelectedIndexDiggSett;
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            previousFormEnum = previousFormIncoming;
            // Each check tests previousFormIncoming, not previousFormEnum, so at most one remap
            // applies and a remapped value is never remapped again.
            if (previousFormIncoming == PreviousForm.none)
            {
                previousFormEnum = PreviousForm.MainMenuWizardSummary;
            }
            if (previousFormIncoming == PreviousForm.DiggingSettingsWizard)
            {
                previousFormEnum = PreviousForm.WizardDiggingSettingsSummary;
            }
            if (previousFormIncoming == PreviousForm.newDiggingsSettingsWizard)
            {
                previousFormEnum = PreviousForm.newDiggingsSettingsWizardSummary;
            }
            // Applies the standard window settings before any controls are created.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }
         
        /// <summary>
        /// Used outside the wizards; it fixes previousFormEnum to DiggingSettings, the only case
        /// that adds the New button.
        /// </summary>
        internal DiggingSettingsForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSett, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iFirstSelected = iFirstSelectedIndexDiggSett;
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            previousFormEnum = PreviousForm.DiggingSettings;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }
        #endregion  //end Constructor

        #region Settings

        /// <summary>
        /// Creates the buttons for the screen recorded in previousFormEnum. Both branches wire
        /// BackButton and SelectButton to the same handlers, but the wizard branch builds
        /// BackButton as a Save button. Only the DiggingSettings branch reads SelectButtonVisible
        /// and adds NewJobButton.
        /// </summary>
        private void ButtonSettings()
        {
            switch (previousFormEnum)
            {
                case PreviousForm.DiggingSettings:
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
                    // Only the non-wizard path takes Edit visibility from graphicParameters; the
                    // check at the end of this method may hide it again.
                    SelectButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
                    SelectButton.Pressed += new EventHandler(SelectButton_Pressed);

                    NewJobButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
                    NewJobButton.Pressed += new EventHandler(NewMachineButton_Pressed);
                    // Brings the New button in front of any control that overlaps it.
                    NewJobButton.BringToFront();
       
                    break;
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    BackButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
                    SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
                    
                    break;
            }
            // Created for every screen, but hidden from the start even though its handler is
            // attached.
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
            DetailsButton.Visible = false;

            // Runs after the switch, so a missing settings set hides the Edit button whatever the
            // graphic parameters said.
            if (bNoSettingsEverSet)
            {
                SelectButton.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// Reads every stored value first and builds the controls last, because ButtonSettings
        /// reads bNoSettingsEverSet and previousFormEnum.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                #region Digging mode

                // Only PlaneDigging checks whether settings were ever stored; every other mode
                // leaves bNoSettingsEverSet false.
                if (topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.PlaneDigging)
                {
                    // Arguments are evaluated left to right, so the ReturnPath_ call fills
                    // ex.bLengthMeasurement through its out parameter before the same field is
                    // read as the second argument.
                    if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                    {
                        bNoSettingsEverSet = true;
                    }
                }
                #endregion
                // Each mode reads from its own path method with its own index. Bucketdefined is
                // forced to false, and a mode not listed here leaves the field unchanged.
                switch (topLevelDiggingModeEnum)
                {
                    case Possible_Projects_OneDTwoD.PlaneDigging:
                        bReferenceHeightsUsed = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        bReferenceHeightsUsed = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.DualGradeDigging:
                        bReferenceHeightsUsed = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.TrenchDigging:
                        bReferenceHeightsUsed = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.TrenchWithOffset:
                        bReferenceHeightsUsed = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.ProfileDigging:
                        bReferenceHeightsUsed = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.CanalDigging:
                        bReferenceHeightsUsed = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.WallDigging:
                        bReferenceHeightsUsed = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.Bucketdefined:
                        bReferenceHeightsUsed = false;
                        break;
                }
                #region Reference height mode (laser level/bucket)
                // Starts empty, so a mode not matched by the switch below keeps the empty string.
                string sReferenceMode = "";
                // Every mode except Bucketdefined reads its string from its own path method with
                // index 2.
                switch (topLevelDiggingModeEnum)
                {
                    case Possible_Projects_OneDTwoD.PlaneDigging:
                        sReferenceMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        sReferenceMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.Bucketdefined:
                        sReferenceMode = "";
                        break;
                    case Possible_Projects_OneDTwoD.DualGradeDigging:
                        sReferenceMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.TrenchDigging:
                        sReferenceMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;

                    case Possible_Projects_OneDTwoD.TrenchWithOffset:
                        sReferenceMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.ProfileDigging:
                        sReferenceMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.CanalDigging:
                        sReferenceMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.WallDigging:
                        sReferenceMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                }
                // Compares the stored string with the ex.DiggingReferenceModeBucket constant; any
                // string that does not match selects Laser.
                if (sReferenceMode == mainMenuForm.ex.DiggingReferenceModeBucket)
                {
                    refMode = ReferenceMode.Bucket;
                }
                else
                {
                    refMode = ReferenceMode.Laser;
                }
                #endregion
                #region Laser and compass in system(read beforehand)
                // Read here so the values are ready before ButtonSettings, LabelSettings and
                // ListBoxSettings run.
                bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
                bCompassInSystem = mainMenuForm.ex.ReadCompassIncluded();
                #endregion

                // Buttons come first, then labels, then the list box; ButtonSettings relies on the
                // flags read above.
                ButtonSettings();
                LabelSettings();
                ListBoxSettings();
            }
            catch (OutOfMemoryException exep)
            {
                // Reports the error and the managed memory in use, forces a full collection and
                // waits for finalizers, then reruns the whole method from the start; if it fails
                // again, this handler runs again.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                exep.ToString();
                // The rerun repeats every stored read and creates the buttons again, attaching
                // their handlers once more.
                AddControlsAndCreateObjects();
                return;
            }
        }

        /// <summary>
        /// Opens ChangeDiggingModeForm with the current mode, index 0 and newDiggingsSettingsWizard
        /// as its calling screen, then disposes and closes this form only after the new one is
        /// visible and active.
        /// </summary>
        private void NewMachineButton_Pressed(object sender, EventArgs e)
        {
            ChangeDiggingModeForm changeDiggingModeForm = new ChangeDiggingModeForm(mainMenuForm, topLevelDiggingModeEnum, 0, PreviousForm.newDiggingsSettingsWizard);
            changeDiggingModeForm.Visible = true;
            changeDiggingModeForm.Activate();
            DisposeAndClose();
        }
    }
}
