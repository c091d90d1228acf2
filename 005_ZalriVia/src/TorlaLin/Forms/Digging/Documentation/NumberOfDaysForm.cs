/*
 * A wizard step that asks for a number of days on an on-screen calculator and stores it in the
 * export settings. A zero entry is rejected with an error and the form stays open. Any other value
 * is parsed into exportDocSettings.iNumberOfDays and the wizard moves on to
 * SelectTypeOfDocToExportForm. Back returns to ExportDocumentionForm with the same project name,
 * return target and settings, so choices made so far go back with it.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses.ZalriViaProjectsValues;

using System;
using System.Windows.Forms;

namespace TorlaLin.Forms.Digging.Documentation
{
    public class NumberOfDaysForm : ZalriViaForm
    {
        #region Fields & Constructor

        private PictureBoxButton BackButton, NextButton;
        private ToReturnTo toReturnTo;

        /// <summary>
        /// On-screen number entry; its Text is the value parsed when Next is pressed.
        /// </summary>
        private Calculator calculator;

        /// <summary>
        /// Received from the previous step and passed to whichever form opens next. iNumberOfDays
        /// is set only by a successful Next.
        /// </summary>
        private ExportDocSettings exportDocSettings;
        private string sProjectName;

       public NumberOfDaysForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ExportDocSettings exportDocSettingsIncoming, ToReturnTo toReturnToIncoming)
       {
            InitializeComponent();

            this.toReturnTo = toReturnToIncoming;
            this.exportDocSettings = exportDocSettingsIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.sProjectName = sProjectNameIncoming;

            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            #region Control elements

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);

            // Created after both buttons and before the tracking line and prompt are drawn.
            this.calculator = new Calculator(this, 1, 0, this.mainMenuForm);

            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            // Draws the calculator prompt text onto the form's graphics after the tracking line.
            this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Project_ChangedSelectedDays, this.Graphics_ZalriViaForm);

            #endregion
        }

        #endregion
        #region ETC
        private void NextButton_Pressed(System.Object sender, System.EventArgs e)
        {
            // Zero is the only value refused here, and the check uses the calculator's own flag
            // rather than parsing Text.
            if (this.calculator.EnteredNumberIsZero)
            {
                GeneralErrorForm errorForm = new GeneralErrorForm(this, Enums.ErrorState.ZeroNotOK);
                errorForm.Visible = true;
                errorForm.Activate();
            }
            else
            {
                // Convert.ToInt32 throws if Text is not an integer or lies outside the Int32
                // range. For example, Text "14" stores 14 before the next step is opened.
                this.exportDocSettings.iNumberOfDays = Convert.ToInt32(this.calculator.Text);
                SelectTypeOfDocToExportForm selectTypeOfDocToExportForm = new SelectTypeOfDocToExportForm(this.mainMenuForm, this.sProjectName, this.exportDocSettings, this.toReturnTo);
                selectTypeOfDocToExportForm.Visible = true;
                selectTypeOfDocToExportForm.Activate();
                this.DisposeAndClose();
            }
        }
        
        /// <summary>
        /// Back reopens ExportDocumentionForm with the same settings, including any number of days
        /// stored by an earlier Next.
        /// </summary>
        private void BackButton_Pressed(System.Object sender, System.EventArgs e)
        {
            ExportDocumentionForm inportDocumentionForm = new ExportDocumentionForm(this.mainMenuForm, this.sProjectName, this.toReturnTo, this.exportDocSettings);
            inportDocumentionForm.Visible = true;
            inportDocumentionForm.Activate();
            this.DisposeAndClose();
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Follows the same tear-down order as the other wizard steps: handlers are detached, then
        /// the drawing surface, buttons and calculator are disposed, and finally the form is
        /// closed.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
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

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        /// <summary>
        /// components stays null in this class, so only base.Dispose does any work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";

            this.ResumeLayout(false);
        }
        #endregion
    }
}
