/*
 * Asks for a new project's name on an on-screen keyboard and refuses a name that matches one
 * already stored. It then moves the setup wizard on. The shared ZalriViaProjectsValues carries the
 * mode chosen earlier, and both Next and Back branch on it. The TypedInLineAndPoints and Baugrube
 * modes open their own forms here. Every other mode passes this form to
 * ZalriViaProjectsValues.GoToRightForm, with true for Next and false for Back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap;
using ZalriVia.GraphicClasses.VariousForms;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    class ProjectNameForm : ProjectSetupForm
    {
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        KeyBoard keyBoard;

        /// <summary>
        /// mainMenuForm and the project values must be assigned before AddControlsAndCreateObjects,
        /// because that method reads both to draw the tracking text and build the buttons.
        /// </summary>
        internal ProjectNameForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming)
        {
            InitializeComponent();
            mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(zalriViaProjectsValues.GetRightTracking(), Graphics_ZalriViaForm, mainMenuForm);


            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            // The keyboard holds the typed name. NextButton_Pressed reads it through
            // keyBoard.Text.
            keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.Project_EnterProjectName, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
        }

        /// <summary>
        /// The form is disabled first so a second press cannot start another check while this one
        /// runs. Only the empty-name path turns it back on here.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // An empty name does nothing except re-enable the form.
            if (keyBoard.Text != "")
            {
                string[] sAllProjectNames = mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();
                bool bError = false;
                // Each stored project name is compared with the typed one. The loop stops at the
                // first match, because one match is enough to refuse the name.
                for (int i = 0; i < sAllProjectNames.Length; i++)
                {
                    if (UsefulBoolMethods.stringEqualLowerCase(keyBoard.Text,sAllProjectNames[i]))
                    {
                        bError = true;
                        break;
                    }
                }
                if (bError)
                {
                    // A duplicate name opens the error form with this form as its owner, and no
                    // name is stored.
                    new GeneralErrorForm(this, ErrorState.ProjectNameAlreadyExists) { Visible = true }.Activate();
                }
                else
                {
                    // The name goes into the shared values before the next form is created, so
                    // that form and GoToRightForm can read it.
                    zalriViaProjectsValues.sProjectName = keyBoard.Text;
                    if (zalriViaProjectsValues.diggingModes_ZalriViaGPS == DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
                    {
                        // The typed-in mode starts the line editor with an empty point list.
                        new ImplementMultipleLinesForm(mainMenuForm, zalriViaProjectsValues, new List<IxraVo.Vector.dVector3>(), true, true, 0) { Visible = true }.Activate();
                        DisposeAndClose();
                    }
                    else if (zalriViaProjectsValues.diggingModes_ZalriViaGPS == DiggingModes_ZalriViaGPS.Baugrube)
                    {
                        // The Baugrube mode starts with a fresh BaugrubeClass for this project.
                        new BaugrubeCalculatorForm(zalriViaProjectsValues, new BaugrubeClass(mainMenuForm), true) { Visible = true }.Activate();
                        DisposeAndClose();
                    }
                    else
                    {
                        zalriViaProjectsValues.GoToRightForm(this, true, false,"");
                    }
                }
            }
            else
            {
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Back mirrors Next. The two modes handled locally return to the work-type choice, and
        /// every other mode is routed by GoToRightForm with false.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            if (zalriViaProjectsValues.diggingModes_ZalriViaGPS == DiggingModes_ZalriViaGPS.TypedInLineAndPoints || zalriViaProjectsValues.diggingModes_ZalriViaGPS == DiggingModes_ZalriViaGPS.Baugrube)
            {
                new ChooseTypeOfZalriViaWorkForm(zalriViaProjectsValues) { Visible = true }.Activate();
                DisposeAndClose();
            }
            else
            {
                zalriViaProjectsValues.GoToRightForm(this, false,false,"");
            }
        }


        /// <summary>
        /// Handlers are unhooked before the buttons are disposed. The null checks let this run even
        /// when construction stopped part way.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (keyBoard != null)
            {
                keyBoard.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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

        private System.ComponentModel.IContainer components;
    }
}
