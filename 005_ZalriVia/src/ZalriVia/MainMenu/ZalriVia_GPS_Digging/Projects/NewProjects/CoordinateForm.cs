/*
 * Collects a coordinate as text on a calculator-style form and passes it to a
 * ZalriViaProjectsValues object, which validates it and decides which form opens next. The
 * constructor chosen sets bWizard. AddControlsAndCreateObjects runs last in each constructor and
 * reads that flag to create either wizard Back/Next buttons or regular Back/Save buttons. Next
 * validates the three texts and, on success, stores them as a vector before moving forward. Back
 * moves backward without storing anything. DisposeAndClose unhooks and disposes both buttons
 * before closing the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxraVo.Vector;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ClassDefinitions;
using NewNetDXF;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;
using IxraVo.Coordinates;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.Blade;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    /// <summary>
    /// Coordinate entry form that hands its values to ZalriViaProjectsValues. Which constructor is
    /// used decides whether the form runs as a wizard step or as an edit form with a save button.
    /// </summary>
    class CoordinateForm : CoordinateCalculatorForm
    {
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;

        /// <summary>
        /// Set only by the constructors. The constructor without a focus argument sets it to true;
        /// the one with a focus argument sets it to false. It is read when the buttons are created.
        /// </summary>
        bool bWizard;
        /// <summary>
        /// Null unless something assigns it; Dispose only disposes it when it is non-null.
        /// </summary>
        System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing
                && components != null)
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
            // FirstPointTrenchBottomForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);

        }

        #endregion
        #region Constructor

        internal CoordinateForm(MainMenuForm mainMenuFormIncoming,
            ZalriViaProjectsValues zalriViaProjectValuesIncoming,

            String sXTextIncoming,
            String sYTextIncoming,
            String sZTextIncoming,
            CoordinateCalculatorForm.CoordinateCalcFormMode coordinateCalcformmodeincoming)
        {
            InitializeComponent();
            coordinateCalcMode = coordinateCalcformmodeincoming;

            bWizard = true;

            // The fields start empty only when all three incoming texts are exactly "0". If any
            // one differs, for example "0", "12.5", "0", all three are kept as given.
            if (sXTextIncoming == "0" && sYTextIncoming == "0" && sZTextIncoming == "0")
            {
                sText_X = "";
                sText_Y = "";
                sText_Z = "";
            }
            else
            {
                sText_X = sXTextIncoming;
                sText_Y = sYTextIncoming;
                sText_Z= sZTextIncoming;
            }
            mainMenuForm = mainMenuFormIncoming;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            // Called last because it reads bWizard and, for the heading, zalriViaProjectsValues,
            // so both must already be assigned.
            AddControlsAndCreateObjects();
        }
        internal CoordinateForm(MainMenuForm mainMenuFormIncoming,
            ZalriViaProjectsValues zalriViaProjectValuesIncoming,

            String sXTextIncoming,
            String sYTextIncoming,
            String sZTextIncoming,
             CoordinateCalculatorForm.TextBoxFocus textBoxFocusesIncoming,
             CoordinateCalculatorForm.CoordinateCalcFormMode coordinateCalcformmodeincoming)
        {
            InitializeComponent();
            coordinateCalcMode = coordinateCalcformmodeincoming;

            bWizard = false;
            // Only this constructor sets which text box has focus; the wizard constructor leaves
            // textBoxFocues as the base class holds it.
            this.textBoxFocues = textBoxFocusesIncoming;

            if (sXTextIncoming == "0" && sYTextIncoming == "0" && sZTextIncoming == "0")
            {
                sText_X = "";
                sText_Y = "";
                sText_Z = "";
            }
            else
            {
                // Unlike the wizard constructor, this one passes the incoming values through
                // ReturnStringWithRightAmountOfDesimals with 3 decimals before showing them.
                sText_X = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sXTextIncoming, 3);
                sText_Y = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sYTextIncoming, 3);
                sText_Z= UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sZTextIncoming, 3);
            }
            mainMenuForm = mainMenuFormIncoming;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            AddControlsAndCreateObjects();
        }


        #endregion
        #region AddControlsAndCreateObjects
        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                Graphics_ZalriViaForm, this.mainMenuForm);

            #region Buttons

            if (bWizard)
            {
                BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            }
            else
            {
                BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            }
            BackButton.Pressed += new EventHandler(BackButton_Pressed);


            if (bWizard)
            {
                NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            }
            else
            {
                NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            }
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            // The heading text comes from the project values object, not from this form.
            sHeading = zalriViaProjectsValues.GetRightText();
            #endregion

            // Calculator buttons and text boxes are configured before the panel mode is set to
            // InFocus and the boxes are drawn.
            this.SetSettingsCalculatorButtons();

            this.SetSettingsTextBoxes();

            this.textPanelModeEnum = TextPanelMode.InFocus;
            this.DrawTextBoxes();
        }

        void NextButton_Pressed(object sender, EventArgs e)
        {
            // The three texts are checked together. Any state other than ErrorState.OK opens the
            // error form, and nothing is stored.
            ErrorState errorState = zalriViaProjectsValues.IsValueOk(sText_X,sText_Y,sText_Z);
            if (errorState == ErrorState.OK)
            {

      // TodVector3 builds a vector from the texts and TemporarySetRightValue stores it.
      // GoToRightForm is then called with true as its second argument, where the Back handler
      // passes false.
      zalriViaProjectsValues.TemporarySetRightValue(
      ZalriViaProjectsValues.TodVector3(sText_X,sText_Y, sText_Z));
      zalriViaProjectsValues.GoToRightForm(this,true,false, "");

            }
                else
            {
            zalriViaProjectsValues.GoToValueNotOKForm(errorState, this);
            }
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Leaves the form without validating or storing the entered texts.
            zalriViaProjectsValues.GoToRightForm(this, false, false, "");
        }

        internal override void DisposeAndClose()
        {
            // Handlers are removed before the buttons are disposed. Removing with a new
            // EventHandler works because delegates compare equal when their target and method
            // match.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (this.BackButton != null)
            {
                BackButton.Dispose();
            }
            if (this.NextButton != null)
            {
                NextButton.Dispose();
            }


            // The form itself is closed and disposed last, after its buttons.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
    }
}
