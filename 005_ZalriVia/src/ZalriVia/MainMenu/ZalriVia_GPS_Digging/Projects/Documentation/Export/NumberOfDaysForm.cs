/*
 * Wizard step of the documentation export that asks for a number of days on an on-screen
 * calculator and stores it in the shared ExportDocSettings. AddControlsAndCreateObjects builds the
 * wizard Back and Next buttons, the calculator and the prompt text. Next rejects zero with an
 * error form and keeps this form open; otherwise it writes the value and moves on to
 * SelectTypeOfDocToExportForm. Back returns to ExportDocumentionForm with the same settings
 * object, so choices made earlier in the wizard survive the round trip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.Documentation;
using TorlaLin.Forms.Digging.Projects;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export
{
    class NumberOfDaysForm : ZalriViaForm
    {
        #region Private Declarations
        private IContainer components;
        #endregion

        /// <summary>
        /// Releases the designer container when disposing explicitly, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code

        #region Contructor

        /// <summary>
        /// Stores the wizard context before AddControlsAndCreateObjects, because that method reads
        /// mainMenuForm.
        /// </summary>
        internal NumberOfDaysForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ExportDocSettings exportDocSettingsIncoming, TorlaLin.HelpClasses.ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            InitializeComponent();
            toReturnTo = toReturnToIncoming;
            exportDocSettings = exportDocSettingsIncoming;

            this.mainMenuForm = mainMenuFormIncoming;
            this.sProjectName = sProjectNameIncoming;

            AddControlsAndCreateObjects();
        }
        #endregion Contructor

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Back and Next buttons
            this.BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            this.NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);

            // This calculator is the form's only input; NextButton_Pressed reads its
            // EnteredNumberIsZero and Text.
            calculator = new Calculator(this, 1, 0, this.mainMenuForm);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Project_ChangedSelectedDays, Graphics_ZalriViaForm);        
        }

        // Next form
        #region NextButton_Pressed
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Zero is refused: an error form opens and this form stays as it is, so the user can
            // correct the value.
            if (calculator.EnteredNumberIsZero)
            {
                GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.ZeroNotOK);
                generalErrorForm.Visible = true;
                generalErrorForm.Activate();
            }
            else
            {
                // Convert.ToInt32 throws FormatException or OverflowException if the text is not
                // an integer within Int32 range. Example: "7" sets iNumberOfDays to 7.
                exportDocSettings.iNumberOfDays = Convert.ToInt32(calculator.Text);

                // The same settings instance is passed on, so the next step sees the day count
                // written above.
                SelectTypeOfDocToExportForm selectTypeOfWorkForm =
                    new SelectTypeOfDocToExportForm(mainMenuForm, sProjectName, exportDocSettings, toReturnTo);
                selectTypeOfWorkForm.Visible = true;
                selectTypeOfWorkForm.Activate();

                // This form is disposed only after the next form is shown.
                DisposeAndClose();
            }
        }
        #endregion

        // Back Form
        #region BackButton_Pressed
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Goes back without changing iNumberOfDays, handing the same settings object to the
            // previous step.
            ExportDocumentionForm exportDocumentionForm =
                   new ExportDocumentionForm(mainMenuForm, sProjectName, toReturnTo, exportDocSettings);
            exportDocumentionForm.Visible = true;
            exportDocumentionForm.Activate();

            DisposeAndClose();
        }
        #endregion

        #region Dispose Method
        /// <summary>
        /// Detaches both Pressed handlers before disposing the picture box, buttons and calculator,
        /// and then closes the form. The null checks let it run even if setup did not finish.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (NextButton != null)
            {
                this.NextButton.Dispose();
            }

            if (this.calculator != null)
            {
                this.calculator.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region Private Declarations
        private TorlaLin.HelpClasses.ZalriViaProjectsValues.ToReturnTo toReturnTo;
     
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private Calculator calculator;
        /// <summary>
        /// Shared with the previous and next wizard forms; this form only writes iNumberOfDays.
        /// </summary>
        private ExportDocSettings exportDocSettings;
        private string sProjectName;

        #endregion
    }
}
