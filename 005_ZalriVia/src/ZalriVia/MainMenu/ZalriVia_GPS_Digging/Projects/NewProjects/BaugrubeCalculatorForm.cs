/*
 * Shows one numeric-entry step whose content is supplied by a BaugrubeClass object. That object
 * provides the calculator control and its starting text, the heading and picture, and whether the
 * degrees-conversion button is visible. It also receives the entered value. The bWizard flag
 * chooses between wizard Back/Next buttons and a regular Back plus a Calculator-type Save button.
 * Next stores the text and asks BaugrubeClass to step forward, Back asks it to step back and
 * remove the value, and each then disposes this form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    /// <summary>
    /// Summary description for BaugrubeCalculatorForm.
    /// </summary>
    internal class BaugrubeCalculatorForm : ProjectSetupForm
    {
        #region Private variables
        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton CalculatorButton;
        private Calculator calculator;
        /// <summary>
        /// Set by the caller; it selects which Back and Next buttons are built and is passed on to
        /// StepForward and StepBackWardAndRemove.
        /// </summary>
        private bool bWizard;
        private BaugrubeClass bauGrubeClass;
        #endregion Private variables
        #region Initializing screen

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Initializing screen
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ChooseTypeOfZalriViaWorkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
        #endregion
        #region Constructor
        /// <summary>
        /// The fields are assigned before AddControlsAndCreateObjects because that method reads
        /// bWizard, bauGrubeClass and mainMenuForm; calling it earlier would find them unset.
        /// </summary>
        internal BaugrubeCalculatorForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming, BaugrubeClass bauGrubeClass, bool bWizard)
        {
            InitializeComponent();
            this.bWizard = bWizard;
            this.bauGrubeClass = bauGrubeClass;
            this.mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion Constructor
        #region Add controls
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            if (bWizard)
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            }
            else
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            if (bWizard)
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            }
            else
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            }
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            // The calculator control comes from bauGrubeClass, so that class decides which kind of
            // entry control appears. Text is seeded before the TextChanged handler is attached, so
            // seeding does not trigger a redraw, and DrawPicture is called explicitly below
            // instead.
            calculator = bauGrubeClass.GetRightCalculator(this);
            calculator.Text = bauGrubeClass.GetCalculatorText();
            calculator.TextChanged += new Calculator.TextChangedEventHandler(calculator_TextChanged);
            DrawPicture();
            CalculatorButton.Visible = bauGrubeClass.SetCalculatorButtonVisible();
        }
        #endregion Add controls
        #region Event handlers
        /// <summary>
        /// Opens a separate converter form on this form's calculator control with TrenchSideGrade
        /// as the value type; this form is not closed.
        /// </summary>
        void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            new ConvertToDegreesCalculatorForm(
                mainMenuForm,
                this,
                calculator,
                true,
                ConvertToDegreesCalculatorForm.TypeOfValue.TrenchSideGrade) { Visible = true }.Activate();
        }

        void calculator_TextChanged(object sender, EventArgs e)
        {
            DrawPicture();
        }
        /// <summary>
        /// Fetches the heading text and picture from bauGrubeClass on every call, draws both onto
        /// the form's graphics, then refreshes the picture box so the new drawing becomes visible.
        /// </summary>
        private void DrawPicture()
        {
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(bauGrubeClass.GetCalculatorHeadingText(), Graphics_ZalriViaForm);
            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(bauGrubeClass.GetCalculatorPicture(), Graphics_ZalriViaForm);
            PictureBox_ZalriViaForm.Refresh();
        }
        void NextButton_Pressed(object sender, EventArgs e)
        {
            // An empty entry is stored as "0": a cleared field saves 0 rather than an empty
            // string.
            if (calculator.Text == "")
            {
                calculator.Text = "0";
            }
            bauGrubeClass.SetCalculatorValue(calculator.Text);
            bauGrubeClass.StepForward(zalriViaProjectsValues, true, bWizard);
            DisposeAndClose();
        }
        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Stepping back also removes the value of the current step; the previous step is
            // started before this form is disposed.
            bauGrubeClass.StepBackWardAndRemove(zalriViaProjectsValues, true, bWizard);
            DisposeAndClose();
        }
        #endregion Event handlers
        #region Dispose and close
        /// <summary>
        /// Button and calculator handlers are detached before the controls are disposed;
        /// CloseAndDispose then closes the form itself.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (CalculatorButton != null) { CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            calculator.TextChanged -= new Calculator.TextChangedEventHandler(calculator_TextChanged);
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (CalculatorButton != null) { CalculatorButton.Dispose(); }
            if (calculator != null) { calculator.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion Dispose and close
    }
}
