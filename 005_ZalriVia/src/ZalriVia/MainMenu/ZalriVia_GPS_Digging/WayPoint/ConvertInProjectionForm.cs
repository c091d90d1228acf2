/*
 * Collects three numbers through the calculator-style text boxes and buttons set up by its base
 * class. On save, it passes them to deg_deg_min_sec and writes the result as text into the
 * calculator it was given. Back leaves the calculator unchanged. Both paths show, activate and
 * enable the parent form and then dispose this form.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.WayPoint
{
    internal partial class ConvertInProjectionForm : DeegreeArcMinuteArcseondToDeegreeForm
    {
        #region fields
        PictureBoxButton BackButton;
        PictureBoxButton SaveButton;
        ZalriViaForm zalriViaForm;
        Calculator calculator; 
        #endregion

        #region constructors
        /// <summary>
        /// Ctor
        /// </summary>
        internal ConvertInProjectionForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaForm,Calculator calculator)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.zalriViaForm = zalriViaForm;
            this.calculator = calculator;
            AddControlsAndCreateObjects();
        } 
        #endregion

        #region public methods
        internal override void AddControlsAndCreateObjects()
        {
            //---ändra icon etc-----
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Draws the form-tracking text for the current machine mode before any controls are
            // added.
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            //------Back button------
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //------Save button------
            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            //---calculator button----
            SetSettingsCalculatorButtons();

            //---Text boxes------
            SetSettingsTextBoxes();
            // Puts the text panel in focus before the first DrawTextBoxes, so the boxes are
            // painted in their focused state.
            textPanelModeEnum = TextPanelMode.InFocus;
            DrawTextBoxes();
        }

        void SaveButton_Pressed(object sender, EventArgs e)
        {
            // An empty or null field defaults to "0", so conversion always gets three numbers.
            // With only X entered as "12", the value becomes (12, 0, 0).
            if(CalculatorText_X == null || CalculatorText_X == "")
            {
                CalculatorText_X = "0";
            }
            if(CalculatorText_Y == null || CalculatorText_Y == "")
            {
                CalculatorText_Y = "0";
            }
            if(CalculatorText_Z == null || CalculatorText_Z == "")
            {
                CalculatorText_Z = "0";
            }
            // This default instance is replaced right away by the next statement.
            IxraVo.Vector.dVector3 value = new IxraVo.Vector.dVector3();
            value = new IxraVo.Vector.dVector3(ZalriVia_ConvertClass.ToDouble(CalculatorText_X), ZalriVia_ConvertClass.ToDouble(CalculatorText_Y), ZalriVia_ConvertClass.ToDouble(CalculatorText_Z)); 


            // The conversion result becomes the calculator's text. It is written before the parent
            // is shown, so the parent sees the new value.
            calculator.Text =  ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.ConvertDeegres_Minutstec.deg_deg_min_sec(value.X, value.Y, value.Z).ToString();
            zalriViaForm.Visible = true;
            zalriViaForm.Activate();
            // Re-enables the parent so the user can work in it again once this form is gone.
            zalriViaForm.Enabled = true;
            DisposeAndClose();
        }


        /// <summary>
        /// Returns to the parent without writing anything to the calculator.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            zalriViaForm.Visible = true;
            zalriViaForm.Activate();
            zalriViaForm.Enabled = true;
            DisposeAndClose();
        }

        internal override void DisposeAndClose()
        {
            // The null checks allow this to run even if the buttons were never created. Handlers
            // are removed before the buttons are disposed.
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if(SaveButton != null)
            {
                SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }
            // Closes and disposes this form last, after its buttons have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        } 
        #endregion
    }
}
