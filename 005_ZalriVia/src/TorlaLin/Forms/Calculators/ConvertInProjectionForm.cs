/*
 * Provides a calculator sub-form that takes X, Y and Z text fields, parses them to doubles and
 * writes the string result of deg_deg_min_sec back into the calling Calculator. The constructor
 * stores the main menu form, the owning ZalriViaForm and the calculator, then builds the buttons
 * and text boxes. Save and Back both show, activate and re-enable the owning form before disposing
 * this one. Only Save touches the calculator's text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.Business.Kinematics;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.Data;
using System.Windows.Forms;
using System.Xml.XPath;
using TorlaLin.Mathematics;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu;

namespace TorlaLin.Forms.Calculators
{
    /// <summary>
    /// The base form supplies CalculatorText_X/Y/Z, the text panel mode and DrawTextBoxes; this
    /// class adds the Back and Save buttons and the write-back of the result.
    /// </summary>
    public class ConvertInProjectionForm : DeegreeArcMinuteArcseondToDeegreeForm
    {
        //--------------------------ZALRIVIA FUNCTION CALLERS--------------------------------//
        private PictureBoxButton BackButton;
        private PictureBoxButton SaveButton;
        /// <summary>
        /// The form that is made visible, activated and enabled again whenever this form is closed
        /// by either button.
        /// </summary>
        private ZalriViaForm zalriViaForm;
        /// <summary>
        /// Its Text receives the converted result on Save; Back leaves it unchanged.
        /// </summary>
        private Calculator calculator;
        //----------------------------------------------------------- ---------------------//
        public override void AddControlsAndCreateObjects()
        {
            //object create
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            //button role back
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            SaveButton =mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm,this,ButtonSettingsMethods.SaveButtonTypes.Calculator);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);
            // Buttons and text boxes are configured before the panel mode is set and the text
            // boxes are drawn.
            SetSettingsCalculatorButtons();
            SetSettingsTextBoxes();

            textPanelModeEnum = TextPanelMode.InFocus;
            DrawTextBoxes();
        }
        //-------------------BUTTON METHODS SHALL BE INSERTED HERE---------------------------//
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // A null or empty field becomes "0" before parsing, so X "12", Y "" and Z null give
            // the vector (12, 0, 0).
            if (CalculatorText_X == null || CalculatorText_X == "") CalculatorText_X = "0";
            if (CalculatorText_Y == null || CalculatorText_Y == "") CalculatorText_Y = "0";
            if (CalculatorText_Z == null || CalculatorText_Z == "") CalculatorText_Z = "0";

            dVector3 sourceVector;
            sourceVector = new dVector3();
            sourceVector = new dVector3(ZalriVia_ConvertClass.ToDouble(CalculatorText_X), ZalriVia_ConvertClass.ToDouble(CalculatorText_Y), ZalriVia_ConvertClass.ToDouble(CalculatorText_Z)); 
            // The empty-string concatenation stores the returned value as text, with X, Y and Z
            // passed as the three arguments in that order.
            calculator.Text = "" + ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.ConvertDeegres_Minutstec.deg_deg_min_sec(sourceVector.X, sourceVector.Y, sourceVector.Z);

            // The owning form is restored first, so it regains focus once this form has been
            // disposed.
            zalriViaForm.Visible = true;
            zalriViaForm.Activate();
            zalriViaForm.Enabled = true;
            DisposeAndClose();
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            zalriViaForm.Visible = true;
            zalriViaForm.Activate();
            zalriViaForm.Enabled = true;
            DisposeAndClose();
        }
        /// <summary>
        /// Handlers are detached before the buttons are disposed. The null checks cover a close
        /// that happens before AddControlsAndCreateObjects has created the buttons.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
                BackButton.Pressed -= BackButton_Pressed;

            if (SaveButton != null)
            {
                SaveButton.Pressed -= SaveButton_Pressed;
            }

            if (BackButton != null)
                BackButton.Dispose();

            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }

            // Closes and disposes this form itself after its buttons are released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        public ConvertInProjectionForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaForm, Calculator calculator)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.zalriViaForm = zalriViaForm;
            this.calculator = calculator;
            // Runs last because it reads mainMenuForm, which must already be assigned.
            AddControlsAndCreateObjects();
        }
        #region standardmethods
        //---------------------------SYSTEM CONTAINER FORM COMPONENTS-----------------------//
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean all used resources.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ConvertInProjectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ConvertInProjectionForm";
            this.Text = "ConvertInProjectionForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
