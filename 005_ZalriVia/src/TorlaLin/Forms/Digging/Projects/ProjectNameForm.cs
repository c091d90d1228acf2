/*
 * One step of the new-project wizard. It shares a single ZalriViaProjectsValues with the
 * surrounding steps, reading the digging mode and tracking from it and writing the chosen name
 * back into it. The on-screen KeyBoard supplies the typed text, and the Next and Back handlers
 * decide the next step from diggingModes_ZalriViaGPS. Forms that this class opens itself are
 * followed by DisposeAndClose, while the GoToRightForm branches hand this form to that method
 * instead.
 */
using ZalriVia.GraphicClasses.VariousForms;
namespace TorlaLin.Forms.Digging.Projects
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalriVia;
    using ZalriVia.Presentation.Components;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using TorlaLin.Enums;
    using TorlaLin.HelpClasses;

    /// <summary>
    /// Wizard step for typing a new project's name. Next rejects empty and existing names, then
    /// moves on according to the digging mode held in zalriViaProjectsValues.
    /// </summary>
    public class ProjectNameForm : ProjectSetupForm
    {
        #region Fields

        private PictureBoxButton BackButton = null;
        private System.ComponentModel.IContainer components;
        private PictureBoxButton NextButton = null;

        /// <summary>
        /// Holds the typed text; NextButton_Pressed reads keyBoard.Text.
        /// </summary>
        private KeyBoard keyBoard = null;
        #endregion Fields

        #region Methods 

        // Public Methods 

        public ProjectNameForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            // Both fields must be set before AddControlsAndCreateObjects, which uses mainMenuForm
            // and zalriViaProjectsValues.
            this.mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
            this.zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(zalriViaProjectsValues.GetRightTracking(), this.Graphics_ZalriViaForm, mainMenuForm);

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(BackButton_Pressed);

            // The keyboard variant of the wizard Next button, used because this step takes text
            // input.
            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            this.NextButton.Pressed += new System.EventHandler(NextButton_Pressed);

            // The prompt is the localized "enter project name" text.
            this.keyBoard = new KeyBoard(this, this.mainMenuForm.allTextStrings.Project_EnterProjectName, this.mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handlers are removed before the buttons are disposed. The keyboard is disposed last,
        /// just before CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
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
            if (keyBoard != null)
            {
                keyBoard.Dispose();
            }
          
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled while the press is handled. Only the empty-text branch turns it
            // back on.
            this.Enabled = false;

            // An empty name does nothing visible; the form just becomes usable again.
            if (this.keyBoard.Text != "")
            {
                string[] sNamesOfProjects = this.mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();

                bool nameExists = false;

                // Compares the typed text with every stored name using stringEqualLowerCase and
                // stops at the first match.
                for (int a = 0; a < sNamesOfProjects.Length; a++)
                {
                    if (UsefulBoolMethods.stringEqualLowerCase(keyBoard.Text, sNamesOfProjects[a]))
                    {
                        nameExists = true;
                        break;
                    }
                }

                if (nameExists)
                {
                    // The error form opens over this one, and this form stays open.
                    new GeneralErrorForm(this, ErrorState.ProjectNameAlreadyExists) { Visible = true }.Activate();
                }
                else
                {
                    // The name is stored in the shared values only once it has passed both checks,
                    // so later steps see a valid name.
                    this.zalriViaProjectsValues.sProjectName = keyBoard.Text;

                    if (this.zalriViaProjectsValues.diggingModes_ZalriViaGPS == DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
                    {
                        // Typed line-and-points projects start in the line editor with an empty
                        // point list.
                        new ImplementMultipleLinesForm(this.mainMenuForm, zalriViaProjectsValues, new System.Collections.Generic.List<ZalriVia.Business.Kinematics.dVector3>(), true, true, 0) { Visible = true }.Activate();
                        DisposeAndClose();
                    }
                    else
                    {
                        if (this.zalriViaProjectsValues.diggingModes_ZalriViaGPS == DiggingModes_ZalriViaGPS.Baugrube)
                        {
                            // Baugrube projects go to the calculator with a new BaugrubeClass.
                            new BaugrubeCalculatorForm(zalriViaProjectsValues, new BaugrubeClass(this.mainMenuForm), true) { Visible = true }.Activate();
                            DisposeAndClose();
                        }
                        else
                        {
                            // The second argument is true here and false in BackButton_Pressed.
                            // This branch does not call DisposeAndClose itself.
                            this.zalriViaProjectsValues.GoToRightForm(this, true, false, string.Empty);
                        }
                    }
                }
            }
            else
            {
                this.Enabled = true;               
            }
        }

      
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Mirrors Next. The two modes with their own editors go straight back to
            // ChooseTypeOfZalriViaWorkForm, and the rest route through GoToRightForm.
            if (this.zalriViaProjectsValues.diggingModes_ZalriViaGPS == DiggingModes_ZalriViaGPS.TypedInLineAndPoints || this.zalriViaProjectsValues.diggingModes_ZalriViaGPS == DiggingModes_ZalriViaGPS.Baugrube)
            {
                new ChooseTypeOfZalriViaWorkForm(this.zalriViaProjectsValues) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
            else
            {
                this.zalriViaProjectsValues.GoToRightForm(this, false, false, string.Empty);
            }           
        }

        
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
        #endregion Methods
    }
}
